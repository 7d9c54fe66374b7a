using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Each call signs in a Session of its own with the given account, lets its HttpClient go
    /// when done (an undisposed one keeps a pool-cleaning timer for good), and answers in an
    /// envelope: resultCode "1" with the data, "2" when the platform refuses the account, "3"
    /// when it cannot be reached.
    /// </summary>
    static class request
    {
        private static async Task<string> envelope(string username, string passwd, string key, Func<Session, Task<JToken>> call)
        {
            JObject rep = new JObject();
            try
            {
                Session se = new Session();
                using (se.m_hc)
                {
                    await se.login(username, passwd);
                    rep[key] = await call(se);
                }
                rep["resultCode"] = "1";
            }
            catch (HttpRequestException ex)
            {
                LogHelper.log("请求失败", ex);
                rep["resultCode"] = "3";
            }
            catch (Exception ex)
            {
                rep["resultCode"] = "2";
                rep["error"] = ex.Message;
            }
            return rep.ToString();
        }

        /// <summary>
        /// dataMap is the account (getparterinfo) with the partner id under "id".
        /// </summary>
        public static Task<string> login(string username, string passwd)
        {
            return envelope(username, passwd, "dataMap", async se =>
            {
                JObject info = JObject.Parse(await se.getparterinfo());
                info["id"] = se.m_pid;
                return info;
            });
        }

        /// <summary>
        /// tj_orders are the new orders waiting to be taken.
        /// </summary>
        public static Task<string> query(string username, string passwd)
        {
            return envelope(username, passwd, "tj_orders", async se =>
            {
                JObject jo = JObject.Parse(await se.GetStringAsync(string.Format("http://www.deliveryhub.example/m/molie/getpordernum.php?partner_id={0}", se.m_pid)));
                return jo["goods"] ?? new JArray();
            });
        }

        public static Task<string> get_cat(string username, string passwd)
        {
            return envelope(username, passwd, "cat", async se => JArray.Parse(await se.get_cat()));
        }

        /// <summary>
        /// The products of one category, as the platform sends them.
        /// </summary>
        public static async Task<string> get_cat_spu(string username, string passwd, string id)
        {
            Session se = new Session();
            using (se.m_hc)
            {
                await se.login(username, passwd);
                return await se.get_product_group(id);
            }
        }

        /// <summary>
        /// The stored rider addresses, newest first; an empty list when the account cannot sign in.
        /// </summary>
        public static async Task<string> get_rideList(string username, string passwd)
        {
            JObject rep = JObject.Parse(await envelope(username, passwd, "list", async se => JObject.Parse(await se.get_latest_address(""))["list"]));
            return (rep["list"] ?? new JArray()).ToString();
        }

        /// <summary>
        /// Confirms the order, then answers its details under dataMap.
        /// </summary>
        public static async Task<JObject> curr_order2(string username, string passwd, string pid, string oid)
        {
            return JObject.Parse(await envelope(username, passwd, "dataMap", async se =>
            {
                if (!await se.confirm(oid))
                    throw new Exception("确认订单失败");
                return await se.porderinfo(oid);
            }));
        }

        /// <summary>
        /// The guide codes of an order's tickets for one copy (联).
        /// </summary>
        public static async Task<JArray> get_daoyin(string username, string passwd, string wid, string lian)
        {
            Session se = new Session();
            using (se.m_hc)
            {
                await se.login(username, passwd);
                string url = string.Format("http://www.deliveryhub.example/m/molie/get_daoyin.php?partner_id={0}&id={1}&lian={2}", se.m_pid, wid, Uri.EscapeDataString(lian));
                return JArray.Parse(await se.GetStringAsync(url));
            }
        }

        /// <summary>
        /// Counts one printed income slip for today; answers today's count.
        /// </summary>
        public static async Task<int> add_todayShouru(string username, string passwd)
        {
            Session se = new Session();
            using (se.m_hc)
            {
                await se.login(username, passwd);
                string url = string.Format("http://www.deliveryhub.example/m/molie/add_today_shouru.php?partner_id={0}", se.m_pid);
                return (int)JObject.Parse(await se.GetStringAsync(url))["num"];
            }
        }
    }
}
