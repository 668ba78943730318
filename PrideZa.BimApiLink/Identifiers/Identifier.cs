using System.Text.Json.Serialization;
using PrideZa.BimApi;

namespace PrideZa.BimApiLink.Identifiers
{
	/// <summary>What identifies an object of the host application: the kind of BIM API object and its id.</summary>
	public interface IIdentifier : IIdeaPersistenceToken
	{
		/// <summary>The BIM API interface the identified object implements.</summary>
		Type ObjectType { get; }

		/// <summary>The host's own id: a number, a text, or null when the identifier is of another form.</summary>
		object GetId();

		/// <summary>The id as text, unique among the identifiers of all kinds; the identified object's <see cref="IIdeaObject.Id"/>.</summary>
		string GetStringId();
	}

	/// <summary>
	/// Identifies an object of type <typeparamref name="T"/>. Two identifiers are equal when they are of
	/// one class and give the same <see cref="GetStringId"/>.
	/// </summary>
	public abstract class Identifier<T> : IIdentifier
		where T : IIdeaObject
	{
		[JsonIgnore]
		public Type ObjectType => typeof(T);

		public abstract object GetId();

		public abstract string GetStringId();

		public override bool Equals(object obj) =>
			obj is Identifier<T> other && other.GetType() == GetType() && other.GetStringId() == GetStringId();

		public override int GetHashCode() => HashCode.Combine(GetType(), GetStringId());

		public override string ToString() => GetStringId();

		/// <summary>The text id of a host id of this kind, as <see cref="GetStringId"/> gives it.</summary>
		protected static string StringIdOf(object id) => $"{typeof(T).Name}:{id}";
	}

	/// <summary>An object the host numbers.</summary>
	public class IntIdentifier<T> : Identifier<T>
		where T : IIdeaObject
	{
		public IntIdentifier(int id)
		{
			Id = id;
		}

		public int Id { get; }

		public override object GetId() => Id;

		public override string GetStringId() => StringIdOf(Id);
	}

	/// <summary>An object the host names by a text id.</summary>
	public class StringIdentifier<T> : Identifier<T>
		where T : IIdeaObject
	{
		public StringIdentifier(string id)
		{
			Id = id;
		}

		public string Id { get; }

		public override object GetId() => Id;

		public override string GetStringId() => StringIdOf(Id);
	}
}
