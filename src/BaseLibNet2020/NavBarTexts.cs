using DevExpress.XtraNavBar;

namespace BaseLibNet2020
{
	/// <summary>
	/// Replaces navigation-bar texts; four ids get the library's own text, the others the default.
	/// </summary>
	internal class NavBarTexts : NavBarLocalizer
	{
		public override string GetLocalizedString(NavBarStringId id)
		{
			switch (id)
			{
			case NavBarStringId.NavPaneMenuShowMoreButtons:
				return AddinStream.UncheckDisk(17365);
			case NavBarStringId.NavPaneMenuShowFewerButtons:
				return AddinStream.UncheckDisk(17404);
			case NavBarStringId.NavPaneMenuAddRemoveButtons:
				return AddinStream.UncheckDisk(17447);
			case NavBarStringId.NavPaneChevronHint:
				return AddinStream.UncheckDisk(17502);
			// Every other id takes the default handling.
			default:
				return base.GetLocalizedString(id);
			}
		}
	}
}
