using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class GroupInvoker
	{
		/// <summary>
		/// A new ClassDefinitionAttribute from the constructor's arguments, in the same order.
		/// </summary>
		internal static AutoFieldsControl.ClassDefinitionAttribute UncheckDisk(string activeManager, string nameHeader, int messageToken, bool nodeHeader, int currentCaption, bool urlHeader, bool activeColor, bool urlPosition, bool dataContext, int templateIcon)
		{
			return new AutoFieldsControl.ClassDefinitionAttribute(activeManager, nameHeader, messageToken, nodeHeader, currentCaption, urlHeader, activeColor, urlPosition, dataContext, templateIcon);
		}
	}
}
