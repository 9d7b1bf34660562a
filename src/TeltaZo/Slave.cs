namespace TeltaZo
{
	public static class Slave
	{
		/// <summary>
		/// A slave field follows a master field: its numeric definition names that field in
		/// fieldNameDefault.
		/// </summary>
		public static bool IsSlave(string fieldName)
		{
			Fields.INumeric definition = Fields.GetDefinition(fieldName) as Fields.INumeric;
			return definition != null && !string.IsNullOrEmpty(definition.fieldNameDefault);
		}
	}
}
