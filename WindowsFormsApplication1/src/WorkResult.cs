/*
 * Hujiao carries the details of one rider call request as string properties. WorkResult reports an
 * outcome that starts as successful. show_err shows msg titled by type, or, when msg is null, the
 * exception's stack trace.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public class Hujiao
    {
        public string cainame{get;set;}
        public string disfee{get;set;}
        public string remark{get;set;}
        public string shop_id{get;set;}
        public string userAddress{get;set;}
        public string username{get;set;}
        public string usertel{get;set;}
    }
	public class WorkResult
	{
		public bool success;
		public string type;
		public string msg;
        public Exception ex;
		public WorkResult(){
			success = true;
		}
		public void show_err(){
			if (msg != null)
				MessageBox.Show(msg, type);
			else MessageBox.Show(ex.StackTrace, type + " " + ex.Message);
		}
	}
}
