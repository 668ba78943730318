/*
 * Tests for three file-locking types: ExclusiveOpenLock with a timeout and a failure
 * out-parameter, LockFile owned from construction or taken on demand, and ExclusiveFileStream,
 * which waits for the current holder. Each test uses a fresh random path in the temp folder.
 */
using System.IO;
using PrideZa.FileLocking;
using Xunit;

namespace Backend.Tests;

public class Part020FileLockingTests
{
    private static string TempFile() => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    [Fact]
    public void ExclusiveOpenLock_refuses_a_second_taker_until_released()
    {
        var path = TempFile();
        // On success the out failure is null. A refused attempt, even after waiting 80 ms, returns
        // null and sets failure.
        using (var first = ExclusiveOpenLock.TryAcquire(path, TimeSpan.Zero, CancellationToken.None, out var none))
        {
            Assert.NotNull(first);
            Assert.Null(none);

            var second = ExclusiveOpenLock.TryAcquire(path, TimeSpan.FromMilliseconds(80), CancellationToken.None, out var failure);
            Assert.Null(second);
            Assert.NotNull(failure);
        }

        using var again = ExclusiveOpenLock.TryAcquire(path, TimeSpan.Zero, CancellationToken.None, out _);
        Assert.NotNull(again);
    }

    [Fact]
    public void ExclusiveOpenLock_fails_at_once_on_a_missing_folder_and_on_cancellation()
    {
        var missing = Path.Combine(TempFile(), "x.lock");
        // A missing folder throws at once instead of retrying for the minute, and an already
        // cancelled token throws OperationCanceledException.
        Assert.Throws<DirectoryNotFoundException>(() => ExclusiveOpenLock.TryAcquire(missing, TimeSpan.FromMinutes(1), CancellationToken.None, out _));
        Assert.Throws<OperationCanceledException>(() => ExclusiveOpenLock.TryAcquire(TempFile(), TimeSpan.Zero, new CancellationToken(true), out _));
    }

    [Fact]
    public void LockFile_second_taker_is_refused_while_held_and_gets_it_after()
    {
        var path = TempFile();
        var owner = new LockFile(path);
        // With initiallyOwned set to false the object does not hold the lock. Disposing the owner
        // frees it for this one.
        using var other = new LockFile(path, initiallyOwned: false);

        Assert.False(other.Lock(0));
        Assert.False(other.Lock(50));

        owner.Dispose();
        Assert.True(other.Lock(0));
    }

    [Fact]
    public async Task ExclusiveFileStream_waits_for_the_holder_and_appends_at_the_end()
    {
        var path = TempFile();
        File.WriteAllText(path, "ab");
        var first = new ExclusiveFileStream(path, FileMode.Append);

        var second = Task.Run(() =>
        {
            using var s = new ExclusiveFileStream(path, FileMode.Append);
            s.WriteByte((byte)'d');
        });
        // The delay gives the second writer time to reach its open and block. Append mode puts its
        // byte after the first writer's, giving "abcd".
        await Task.Delay(150);
        Assert.False(second.IsCompleted);

        first.WriteByte((byte)'c');
        first.Dispose();
        await second;

        Assert.Equal("abcd", File.ReadAllText(path));
    }
}
