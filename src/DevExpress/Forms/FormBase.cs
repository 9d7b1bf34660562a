/*
 * An XtraForm subclass that adds nothing: its only constructor is empty.
 */
using DevExpress.XtraEditors;

namespace DevExpress.Forms
{
    public class FormBase : XtraForm
    {
        public FormBase(){}
    }


}
