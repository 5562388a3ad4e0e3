// Stands in for AjaxControlToolkit's ModalPopupExtender, which no package registry here serves:
// the panel that PopupControlID names renders hidden unless Show() was called in that request.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : Control
    {
        private bool shown;

        public string PopupControlID { get; set; }

        public void Show()
        {
            shown = true;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ((WebControl)NamingContainer.FindControl(PopupControlID)).Style["display"] = shown ? "block" : "none";
        }
    }
}
