using Newtonsoft.Json.Linq;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Shows the account that request.login answers (its dataMap) on the main window.
    /// </summary>
    class uiBinder
    {
        private Form1 m_form;
        private JObject m_data;

        public uiBinder(Form1 form, JObject data)
        {
            m_form = form;
            m_data = data;
        }

        public void bind()
        {
            m_form.set_name((string)m_data["title"]);
            m_form.qs_ridefee = (string)m_data["ride_fee"];
            m_form.m_shangjia_mobile = (string)m_data["mobile"];
            m_form.m_qs_is_simple_xd = (string)m_data["is_simple_xd"] == "1";
        }
    }
}
