/*
 * Holds one contact (name, mobile number, address) and renders it as a single line of the form
 * name(mobile) address, both through Text and through ToString, so a combo box can display it and
 * its text can be recognised later.
 */
using System;

namespace WindowsFormsApplication1
{
    public class AddrItem
    {
        public AddrItem(string in_realname, string in_mobile,string in_address)
        {
            realname = in_realname;
            mobile = in_mobile;
            address = in_address;
        }
        public string realname { get; set; }
        public string mobile { get; set; }
        public string address{get; set;}
        /// <summary>
        /// The setter discards assigned values, so Text always reflects the three fields.
        /// </summary>
        public String Text
        {
            get
            {
                // The "(" here is what qs_search_com_TextUpdate checks to skip a new address lookup.
                return String.Format("{0}({1}) {2}", realname, mobile, address);
            }
            set{}
        }
        public override string ToString()
        {
            return String.Format("{0}({1}) {2}", realname, mobile, address);
        }
    }
}
