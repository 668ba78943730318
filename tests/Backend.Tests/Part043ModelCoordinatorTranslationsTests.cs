using PrideZa.ModelCoordinator.Translations;
using Xunit;

namespace Backend.Tests;

public class Part043ModelCoordinatorTranslationsTests
{
    [Fact]
    public void Generated_strings_are_read_from_the_shipped_resource()
    {
        // The generated class finds the embedded resource under the name it asks for.
        Assert.Equal(("End 1", "End 2"), (Resources.Mc_Mapping_End1, Resources.Mc_Mapping_End2));
    }
}
