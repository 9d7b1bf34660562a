namespace TeltaZo {

	/// <summary>Holds back a spin editor's reaction to its settings while several change together.</summary>
	public static class SpinEditDesignerInst {

		/// <summary>From here the editor leaves its settings' changes unapplied until EnableUpdates.</summary>
		public static void DisableUpdates(DevExpress.XtraEditors.SpinEdit spin) {
			spin.Properties.BeginInit();
		}

		/// <summary>Applies at once the settings changed since DisableUpdates.</summary>
		public static void EnableUpdates(DevExpress.XtraEditors.SpinEdit spin) {
			spin.Properties.EndInit();
		}
	}
}
