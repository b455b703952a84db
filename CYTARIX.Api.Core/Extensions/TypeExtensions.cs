namespace CYTARIX.Api.Core.Extensions
{
	public static class TypeExtensions
    {
		/// <summary>
		/// Check if a type is a generic type definition.
		/// </summary>
		public static bool IsGenericTypeOf(this object objectToType, Type genericType)
        {
			// Checks only the runtime type itself, not its base types. For example, a subclass of
			// List<int> returns false for typeof(List<>).
			var thisType = objectToType.GetType();

			if (thisType.IsGenericType)
				return thisType.GetGenericTypeDefinition() == genericType;

			return false;
        }
    }
}
