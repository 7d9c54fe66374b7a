/*
 * Wraps one HttpClient, set up to look like a browser's XMLHttpRequest calls to the
 * deliveryhub.example partner site, and offers one async method per server endpoint. login posts
 * the credentials and stores the returned partner id and title in m_pid and m_title. Most other
 * methods put m_pid into their query string, so login has to finish first or those requests go out
 * with an empty partner_id. Replies come back as raw text for the caller, or parsed with
 * Newtonsoft into lists, flags or a TongJi. Cookies the server sets stay in the handler's cookie
 * store and ride along on later requests through the same m_hc.
 */
using Microsoft.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
namespace WindowsFormsApplication1
{
    class Session
    {
        /// <summary>
        /// Created once in the constructor and shared by every request method except get_stream, so
        /// a cookie set at login is sent with every later call.
        /// </summary>
        public HttpClient m_hc;
        /// <summary>
        /// Partner id from the login reply, null until a login succeeds; string.Format and string
        /// concatenation turn null into an empty value in the URLs below.
        /// </summary>
        public string m_pid;
        public string m_title;
        public Session()
        {
            this.m_hc = Session.init_http(null);
        }
        /// <summary>
        /// Passing cc lets several clients share one cookie store; with null the handler keeps its
        /// own, still with UseCookies on.
        /// </summary>
        public static HttpClient init_http(CookieContainer cc = null)
        {
            // ServicePointManager is static, so turning off the Expect: 100-continue handshake
            // here applies to the whole process, not only to this client.
            ServicePointManager.Expect100Continue = false;
            HttpClientHandler httpClientHandler = new HttpClientHandler();
            httpClientHandler.AllowAutoRedirect = true;
            httpClientHandler.AutomaticDecompression = DecompressionMethods.GZip;
            httpClientHandler.UseCookies = true;
            if (cc != null)
            {
                httpClientHandler.CookieContainer = cc;
            }
            HttpClient httpClient = new HttpClient(httpClientHandler);
            // A buffered read such as GetStringAsync fails on any reply larger than 2,560,000
            // bytes instead of growing without bound.
            httpClient.MaxResponseContentBufferSize = 2560000L;
            httpClient.DefaultRequestHeaders.Add("Cache-Control", "no-cache");
            httpClient.DefaultRequestHeaders.Add("Connection", "keep-alive");
            httpClient.DefaultRequestHeaders.Referrer = new Uri("http://www.deliveryhub.example");
            httpClient.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/68.0.3440.106 Safari/537.36");
            httpClient.DefaultRequestHeaders.Add("x-requested-with", "XMLHttpRequest");
            return httpClient;
        }
        /// <summary>
        /// HttpClient.GetStringAsync throws on a non-success status, matching what PostStringAsync
        /// does explicitly.
        /// </summary>
        public async Task<string> GetStringAsync(string url)
        {
            return await this.m_hc.GetStringAsync(url);
        }
        public async Task<string> PostStringAsync(string url, HttpContent content)
        {
            HttpResponseMessage response = await this.m_hc.PostAsync(url, content);
            // A 4xx or 5xx reply throws HttpRequestException before the body is read, so callers
            // never parse an error page as JSON.
            response.EnsureSuccessStatusCode();
            string result = await response.Content.ReadAsStringAsync();
            return result;
        }
        /// <summary>
        /// Goes through HttpWebRequest rather than m_hc, so this request carries neither the
        /// session cookies nor the default headers set in init_http.
        /// </summary>
        public Image get_stream(string url)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            Image result;
            // The image reads from its stream for as long as it lives, so it gets a copy of its own.
            MemoryStream memoryStream = new MemoryStream();
            using (Stream responseStream = httpWebResponse.GetResponseStream())
            {
                responseStream.CopyTo(memoryStream);
                // The copy leaves the position at the end; without this rewind FromStream would
                // find no image data.
                memoryStream.Position = 0;
                result = Image.FromStream(memoryStream);
            }
            return result;
        }
        /// <summary>
        /// The body is copied to disk in 1024-byte chunks rather than held whole in memory;
        /// FileMode.Create overwrites any existing file at name.
        /// </summary>
        public async Task get_file(string url, string name)
        {
            using (FileStream fileStream = new FileStream(name, FileMode.Create))
            using (Stream stream = await this.m_hc.GetStreamAsync(url))
            {
                byte[] buffer = new byte[1024];
                // Read returns 0 only at end of stream, which ends the loop; a short read just
                // writes fewer bytes.
                int count = stream.Read(buffer, 0, buffer.Length);
                while (count > 0)
                {
                    fileStream.Write(buffer, 0, count);
                    count = stream.Read(buffer, 0, buffer.Length);
                }
            }
        }
        public async Task login(string username, string passwd)
        {
            string url = "http://www.deliveryhub.example/m/molie/partner_login.php";
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("pname", username);
            dict.Add("password", passwd);
            HttpContent content = new FormUrlEncodedContent(dict);
            string text = await this.PostStringAsync(url, content);
            JObject jo = JObject.Parse(text);
            // Any islogin other than "1" throws with the server's error text, and m_pid and
            // m_title keep their old values.
            if (!jo["islogin"].ToString().Equals("1"))
            {
                throw new Exception(jo["error"].ToString());
            }
            this.m_pid = jo["partner_id"].ToString();
            this.m_title = jo["ptitle"].ToString();
        }
        /// <summary>
        /// Returns the ids in goods, or an empty list when new_num is 0 or negative, in which case
        /// goods is never read.
        /// </summary>
        public async Task<List<string>> new_order()
        {
            List<string> list = new List<string>();
            string url = string.Format("http://www.deliveryhub.example/m/molie/getpordernum.php?partner_id={0}", this.m_pid);
            string text = await this.GetStringAsync(url);
            JObject jo = JObject.Parse(text);
            // int.Parse throws FormatException if new_num is not an integer string.
            int num = int.Parse(jo["new_num"].ToString());
            if (num > 0)
            {
                JArray goods = (JArray)jo["goods"];
                foreach (JToken item in goods)
                {
                    Console.WriteLine(item["id"].ToString());
                    list.Add(item["id"].ToString());
                }
            }
            return list;
        }
        /// <summary>
        /// Needs no m_pid, so it can run before login; the whole reply is returned as a JObject.
        /// </summary>
        public async Task<JObject> porderinfo(string oid)
        {
            string url = string.Format("http://www.deliveryhub.example/m/molie/porderinfo.php?oid={0}", oid);
            string text = await this.GetStringAsync(url);
            JObject jo = JObject.Parse(text);
            return jo;
        }
        public async Task<bool> confirm(string oid)
        {
            string url = string.Format("http://www.deliveryhub.example/m/molie/porder_confirm.php?oid={0}&partner_id={1}", oid, this.m_pid);
            string text = await this.GetStringAsync(url);
            JObject jo = JObject.Parse(text);
            // res must be an integer string: "1" gives true, "0" or "2" give false, a non-numeric
            // value throws.
            if (Convert.ToInt32(jo["res"].ToString()) == 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Makes four GET requests one after another against three endpoints and fills one TongJi;
        /// a failed request or a missing key throws, and the partly filled object is lost.
        /// </summary>
        public async Task<TongJi> tongji()
        {
            TongJi tj = new TongJi();
            string url = string.Format("http://www.deliveryhub.example/m/molie/getpordernum.php?partner_id={0}", this.m_pid);
            string text = await this.GetStringAsync(url);
            JObject jo = JObject.Parse(text);
            // Only the first element of the endTime array is read.
            tj.yy_time = jo["endTime"][0]["yy_time"].ToString();
            tj.qishou_zhichu = jo["orderExCome"].ToString();
            tj.bendan_shouru = jo["orderInCome"].ToString();

            url = string.Format("http://www.deliveryhub.example/m/molie/getdiligent.php?partner_id={0}&type=today", this.m_pid);
            text = await this.GetStringAsync(url);
            jo = JObject.Parse(text);
            tj.fukuan_order = jo["total_orderNum"].ToString();

            // Same request as the one above plus waimai_type=sj, so the two totals differ only by
            // that filter.
            url = string.Format("http://www.deliveryhub.example/m/molie/getdiligent.php?partner_id={0}&type=today&waimai_type=sj", this.m_pid);
            text = await this.GetStringAsync(url);
            jo = JObject.Parse(text);
            tj.qishou_order = jo["total_orderNum"].ToString();

            url = string.Format("http://www.deliveryhub.example/m/molie/getjsAccount.php?partner_id={0}", this.m_pid);
            text = await this.GetStringAsync(url);
            jo = JObject.Parse(text);
            tj.account = jo["account"].ToString();
            tj.balance = jo["balance"].ToString();
            return tj;
        }
        public async Task<List<string>> partner_orderno(string begin_date, string end_date)
        {
            List<string> list = new List<string>();
            // The dates go into the URL unescaped, so they must already be URL-safe, for example
            // 2020-01-31.
            string url = "http://www.deliveryhub.example/m/molie/partner_orderno.php?partner_id={0}&begin_date={1}&end_date={2}";
            url = string.Format(url, this.m_pid, begin_date, end_date);
            string text = await this.GetStringAsync(url);
            JArray ja = JArray.Parse(text);
            foreach (JToken item in ja)
            {
                // Each array element is turned into text with ToString, so a nested object would
                // come back as its JSON text.
                list.Add(item.ToString());
            }
            return list;
        }
        // 统计页面
        public async Task<string> huizong(string date1, string date2)
        {
            // The reply is returned as raw text for the caller to parse.
            string url = string.Format("http://www.deliveryhub.example/m/molie/partner_static.php?partner_id={0}&begin_date={1}&end_date={2}", this.m_pid, date1, date2);
            string text = await this.GetStringAsync(url);
            return text;
        }
        // 催单
        public async Task<bool> urge()
        {
            string url = string.Format("http://www.deliveryhub.example/m/molie/distrib/getnew_community.php?action=urge&partner_id={0}", this.m_pid);
            string text = await this.GetStringAsync(url);
            JObject jo = JObject.Parse(text);
            // Compares the text form, so res given as the number 1 or the string "1" both yield
            // true.
            return jo["res"].ToString() == "1";
        }
        public async Task<bool> confirmreach()
        {
            string url = string.Format("http://www.deliveryhub.example/m/molie/distrib/getnew_community.php?action=confirmreach&partner_id={0}", this.m_pid);
            string text = await this.GetStringAsync(url);
            JObject jo = JObject.Parse(text);
            // Same endpoint and result rule as urge; only the action parameter differs.
            return jo["res"].ToString() == "1";
        }
        // 食材分类
        public async Task<string> get_cat()
        {
            string url = "http://www.deliveryhub.example/m/molie/partner_cate.php?partner_id={0}";
            url = string.Format(url, this.m_pid);
            return await this.GetStringAsync(url);
        }
        public async Task<string> get_product_group(string group_id)
        {
            // action=3 with a group_id selects one group; request_string reuses this for its
            // cat_id case.
            string url = "http://www.deliveryhub.example/agents/team/teamedittime.php?partner_id={0}&action=3&group_id={1}";
            url = string.Format(url, this.m_pid, group_id);
            return await this.GetStringAsync(url);
        }
        /// <summary>
        /// The products of one category, or the delisted ones without cat_id.
        /// </summary>
        public async Task<string> request_string(string username, string passwd, string cat_id = null)
        {
            // Logs in again on every call, so m_pid matches these credentials even if the session
            // was logged in as another partner.
            await this.login(username, passwd);
            // A null cat_id falls through to the action=4 listing below.
            if (cat_id != null)
                return await this.get_product_group(cat_id);
            string url = "http://www.deliveryhub.example/agents/team/teamedittime.php?partner_id={0}&action=4";
            url = string.Format(url, this.m_pid);
            return await this.GetStringAsync(url);
        }
        // 待接单数
        public async Task<string> take_hongdian(string num)
        {
            string url = "http://www.deliveryhub.example/m/molie/take_hongdian.php?partner_id={0}&num={1}";
            url = string.Format(url, this.m_pid, num);
            // num is placed in the URL unescaped.
            return await this.GetStringAsync(url);
        }
        public async Task<string> new_qishou()
        {
            // Same endpoint as qishou_printed; the action parameter chooses between fetching new
            // entries and marking one as printed.
            string url = "http://www.deliveryhub.example/m/molie/getpordernum_hjqs.php?partner_id={0}&action=getNew";
            url = string.Format(url, this.m_pid);
            return await this.GetStringAsync(url);
        }
        public async Task<string> qishou_printed(string oid)
        {
            string url = "http://www.deliveryhub.example/m/molie/getpordernum_hjqs.php?partner_id={0}&action=print&oid={1}";
            url = string.Format(url, this.m_pid, oid);
            return await this.GetStringAsync(url);
        }
        public async Task<string> getparterinfo()
        {
            // Built by concatenation rather than string.Format, with the same effect.
            string url = "http://www.deliveryhub.example/m/molie/getparterinfo.php?partner_id=" + this.m_pid;
            return await this.GetStringAsync(url);
        }
        public async Task<string> get_latest_address(string key_word)
        {
            string url = "http://www.deliveryhub.example/m/molie/get_latest_address.php?action=query&partner_id={0}&page=1&key_word={1}";
            // A null key_word is sent as an empty value, the text is escaped, and only page 1 is
            // requested.
            url = string.Format(url, this.m_pid, Uri.EscapeDataString(key_word ?? ""));
            return await this.GetStringAsync(url);
        }
        public async Task<string> hujiaoqishou(Hujiao hj)
        {
            string url = "http://www.deliveryhub.example/m/molie/riderAdd.php?partner_id={0}&startUs_id=1&cainame={1}&username={2}&usertel={3}&userAddress={4}&disfee={5}&remark={6}";
            // usertel and disfee fall back to empty text, but cainame, username, userAddress and
            // remark must be set, as Uri.EscapeDataString throws ArgumentNullException on null.
            url = string.Format(url, this.m_pid, Uri.EscapeDataString(hj.cainame), Uri.EscapeDataString(hj.username), Uri.EscapeDataString(hj.usertel ?? ""), Uri.EscapeDataString(hj.userAddress), Uri.EscapeDataString(hj.disfee ?? ""), Uri.EscapeDataString(hj.remark));
            // shop_id is added only when set, so otherwise the server sees no shop_id parameter at
            // all.
            if (hj.shop_id != null)
            {
                url += string.Format("&shop_id={0}", Uri.EscapeDataString(hj.shop_id));
            }
            return await this.GetStringAsync(url);
        }
        public async Task<string> yue_pay(string oid)
        {
            // Posts a form for the order with yuepay=yes and service=credit, sending m_pid as
            // login_userid; the reply comes back unparsed.
            string url = "http://www.deliveryhub.example/m/molie/pay_sj.php";
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("paytype", "");
            dict.Add("payment", "");
            dict.Add("yuepay", "yes");
            dict.Add("service", "credit");
            dict.Add("login_userid", this.m_pid);
            dict.Add("oid", oid);
            HttpContent content = new FormUrlEncodedContent(dict);
            string text = await this.PostStringAsync(url, content);
            return text;
        }
    }
}
