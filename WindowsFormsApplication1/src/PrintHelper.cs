using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Newtonsoft.Json.Linq;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// One ticket laid out line by line and printed at the front-desk printer of the settings.
    /// The item "page" starts a new page.
    /// </summary>
    class PrintHelper
    {
        private List<string> m_items = new List<string>();
        private int m_next;

        /// <summary>
        /// feed blank lines, then the item.
        /// </summary>
        public void add(int feed, string item)
        {
            for (int i = 0; i < feed; i++)
                m_items.Add("");
            m_items.Add(item);
        }

        public void add_text(string text)
        {
            add(0, text);
        }

        /// <summary>
        /// One line per product of a ticket: title, quantity and price.
        /// </summary>
        public void add_products1(JToken products)
        {
            foreach (JToken p in products)
                add_text(string.Format("{0} x{1}  ¥{2}", p["title"], p["quantity"], p["price"]));
        }

        public void print()
        {
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = SqliteHelper.get_param("qiantai_printer");
            pd.PrintController = new StandardPrintController();
            pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            m_next = 0;
            pd.Print();
        }

        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("宋体", 10f);
            float y = 0;
            if (m_next < m_items.Count && m_items[m_next] == "page")
                m_next++;
            while (m_next < m_items.Count && m_items[m_next] != "page")
            {
                e.Graphics.DrawString(m_items[m_next], font, Brushes.Black, 0, y);
                y += 1.6f * font.Size;
                m_next++;
            }
            e.HasMorePages = m_next < m_items.Count;
        }
    }
}
