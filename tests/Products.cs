/*
 * Checks the product tab: the category grid with its counts, the cards of one category, and each
 * card's actions. Each change is read back from the platform's product list and then from the
 * refreshed card. The tab's poll rebuilds the cards, so a card is found again by its m_id for each
 * step, except where a test keeps one on purpose. Clicks that open a dialog or a message go
 * through BeginInvoke so the test thread can wait for them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public partial class Jobs
    {
        private static JObject product(string id)
        {
            // Takes the first product with this id in the platform's state, and First throws when
            // none matches.
            return (JObject)App.state()["products"].First(p => (string)p["id"] == id);
        }

        /// <summary>
        /// The card of a product among the shown ones (全部 after each refresh), which the tab's
        /// poll replaces again and again: what a test does on a card happens in one call.
        /// </summary>
        private Product.Product card(string id)
        {
            return app.find("product_panel").Controls.Cast<Product.Product>().FirstOrDefault(c => c.m_id == id);
        }

        private string label(string id, string name)
        {
            // The ?. turns a missing card into null, so waits can poll this until the card is
            // rebuilt with the expected text.
            return app.ui(() => card(id)?.Controls.Find(name, true)[0].Text);
        }

        private void card_click(string id, string button)
        {
            Assert.True(app.wait(() => card(id) != null));
            // card(id) is looked up again inside the BeginInvoke, since the poll may have replaced
            // the card that the wait found.
            form.BeginInvoke((Action)(() => ((Button)card(id).Controls.Find(button, true)[0]).PerformClick()));
        }

        [Fact]
        public void J09_product_tab_lists_categories_with_counts_and_their_cards()
        {
            show_tab("product_btn", "product_tab");
            // The num column in category order: 全部 4, 热销 1, 面食 2, 炒菜 1, 下架 1.
            Assert.True(app.wait(() => rows("product_grid", "num").SequenceEqual(new[] { "4", "1", "2", "1", "1" })), string.Join(",", rows("product_grid", "num")));
            Assert.Equal(new[] { "全部", "热销", "面食", "炒菜", "下架" }, rows("product_grid", "type"));
            // a category's cards, clicked right after a refresh, stay until the next one (lunxun seconds)
            Control first = app.ui(() => app.find("product_panel").Controls[0]);
            // Waits for a refresh to replace the first card, so the click below lands just after
            // one and the 3 s sleep stays within the same pass.
            Assert.True(app.wait(() => app.find("product_panel").Controls[0] != first), "refresh");
            // Row 2 is 面食, whose count of 2 matches the two titles checked next.
            app.ui(() => App.call(grid("product_grid"), "OnCellClick", new DataGridViewCellEventArgs(0, 2)));
            System.Threading.Thread.Sleep(3000);
            string[] titles = app.ui(() => app.find("product_panel").Controls.Cast<Control>().Select(c => c.Controls.Find("title_label", true)[0].Text).ToArray());
            Assert.Equal(new[] { "红烧牛肉面", "炸酱面" }, titles);
            // The shown price is the team price with the 8折 discount: 18 × 0.8 = 14.4.
            Assert.Equal("¥14.4", label("502", "price_label"));
            Assert.Equal("¥18", label("502", "team_price_label"));
            Assert.Equal("8折，限购2，超出按原价", label("502", "huodong_label"));
            Assert.Equal("上架", label("502", "state_label"));
        }

        [Fact]
        public void J10_product_card_changes_reach_the_platform_and_show_after_refresh()
        {
            show_tab("product_btn", "product_tab");
            card_click("601", "shangxia_btn");
            Assert.Equal("下架成功", app.message());
            Assert.Equal("2", (string)product("601")["status"]);
            // The referer the platform recorded must not carry the account's password, pass1.
            Assert.DoesNotContain("pass1", (string)App.state()["shop_referer"]);
            Assert.True(app.wait(() => label("601", "state_label") == "下架"));

            card_click("601", "price_btn");
            Form price = app.wait_form("Price");
            // 21.555 has three decimals and is refused with a message, and 21.5 is then accepted
            // as the new team price.
            app.ui(() => App.text(price, "price_tb", "21.555"));
            app.click(price.Controls["ok_btn"]);
            Assert.Equal("小数点后保留两位小数", app.message());
            app.ui(() => App.text(price, "price_tb", "21.5"));
            app.click(price.Controls["ok_btn"]);
            Assert.Equal("改价成功", app.message());
            Assert.Equal("21.5", (string)product("601")["team_price"]);
            Assert.True(app.wait(() => label("601", "team_price_label") == "¥21.5"));

            card_click("601", "desc_btn");
            Form detail = app.wait_form("Detail");
            app.ui(() => App.text(detail, "detail_tb", "新的描述&少盐+辣"));
            app.click(detail.Controls["ok_btn"]);
            Assert.Equal("修改描述成功", app.message());
            // The & and + come back unchanged, so the text reaches the platform intact.
            Assert.Equal("新的描述&少盐+辣", (string)product("601")["detail"]);

            // 热销 replaces 套餐: one flag kept
            Product.Product c = null;
            // c is kept past this change so that is_lunch_ck can be read on the same card once the
            // change has applied.
            form.BeginInvoke((Action)(() => { c = card("601"); ((CheckBox)c.Controls.Find("index_rec_ck", true)[0]).Checked = true; }));
            Assert.Equal("修改成功", app.message());
            Assert.True(app.wait(() => !((CheckBox)c.Controls.Find("is_lunch_ck", true)[0]).Checked));
            Assert.Equal("Y", (string)product("601")["index_rec"]);
            Assert.Equal("0", (string)product("601")["is_lunch"]);
            // 热销 off and on again: the box stays ticked
            CheckBox index_rec = app.ui(() => (CheckBox)c.Controls.Find("index_rec_ck", true)[0]);
            form.BeginInvoke((Action)(() => index_rec.Checked = false));
            Assert.Equal("修改成功", app.message());
            form.BeginInvoke((Action)(() => index_rec.Checked = true));
            Assert.Equal("修改成功", app.message());
            System.Threading.Thread.Sleep(1000);
            Assert.True(app.ui(() => index_rec.Checked));
            Assert.Equal("Y", (string)product("601")["index_rec"]);

            card_click("601", "prop_btn");
            Form prop = app.wait_form("Prop");
            app.ui(() =>
            {
                ((RadioButton)prop.Controls.Find("team_prop_3", true)[0]).Checked = true;
                // team_prop 3 with discount 0.9 and limit 1 shows as 9折，限购1，超出按原价 after a refresh,
                // and team_prop 0 below empties the label.
                App.text(prop, "discount_tb", "0.9");
                App.text(prop, "discount_attr_tb", "1");
            });
            app.click(prop.Controls.Find("ok_btn", true)[0]);
            Assert.Equal("修改成功，请刷新", app.message());
            Assert.Equal("3", (string)product("601")["team_prop"]);
            Assert.True(app.wait(() => label("601", "huodong_label") == "9折，限购1，超出按原价"));

            card_click("601", "prop_btn");
            prop = app.wait_form("Prop");
            app.ui(() => ((RadioButton)prop.Controls.Find("team_prop_0", true)[0]).Checked = true);
            app.click(prop.Controls.Find("ok_btn", true)[0]);
            Assert.Equal("修改成功，请刷新", app.message());
            Assert.Equal("0", (string)product("601")["team_prop"]);
            Assert.True(app.wait(() => label("601", "huodong_label") == ""));

            // an account whose password holds & + and % signs a card in as well
            form.BeginInvoke((Action)(() => ((Button)new Product.Product { m_username = "shop2", m_passwd = "p&ss+2%", m_id = "601", m_state = "下架" }.Controls.Find("shangxia_btn", true)[0]).PerformClick()));
            Assert.Equal("上架成功", app.message());
            Assert.Equal("1", (string)product("601")["status"]);
        }
    }
}
