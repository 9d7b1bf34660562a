using System.ComponentModel;
using DevExpress.XtraVerticalGrid;

namespace TeltaZo.Controls
{
  public partial class AutoPropertiesControl : PropertyGridControl, ISupportInitialize
  {
  }
}
