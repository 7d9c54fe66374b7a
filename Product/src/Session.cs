/*
 * Drives a merchant web backend over HTTP through one shared cookie jar, so login must succeed
 * first; the cookies it receives are then sent with every later request. Three low-level helpers,
 * post, get and get_file, build requests with the same headers and throw on any status other than
 * OK. post and get also record the URL they fetched as the next referer. The higher-level
 * operations fill a fixed endpoint URL with product ids and values and send it through get or
 * post. They then turn a JSON "success" field into a bool, return the raw body, or print it to the
 * console, and login stores the partner id that update_price puts in its URL.
 */
using System;
using System.Text;

using System.IO;  
using System.Net;  
using Newtonsoft.Json.Linq;

namespace Product
{
    class Session
    {

        # region 基本地址配置
        /// <summary>
        /// Shared by every request made through this instance, so cookies set by the login response
        /// go back on all later calls. It is public, so callers can read or replace it.
        /// </summary>
        public CookieContainer m_cookie = new CookieContainer();
        /// <summary>
        /// Starting Referer header. post and get overwrite it after each successful read, so each
        /// request names the previously fetched URL as its referer.
        /// </summary>
        private string m_referer = "http://www.shop.example";
        /// <summary>
        /// Sent as the User-Agent header on every request.
        /// </summary>
        private string m_useragent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/56.0.2924.87 Safari/537.36";
        # endregion


        # region 基本网络操作
        /**
         * 基本POST操作
         * 
         **/
        public string post(string url, string postString)
        {
            // The same header setup is repeated in get and get_file; only the method and the body
            // differ.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = m_cookie;
            request.Method = "POST";
            request.KeepAlive = true;
            request.UserAgent = m_useragent;
            request.Accept = "text/html, application/xhtml+xml, */*";
            request.ContentType = "application/x-www-form-urlencoded";
            request.Referer = m_referer;

            // 从请求对象中获取请求流，并向其中写入请求数据
            byte[] postData = Encoding.UTF8.GetBytes(postString);
            // The body must be written before GetResponse is called; disposing the request stream
            // completes the upload.
            using (Stream requestStream = request.GetRequestStream())
                requestStream.Write(postData, 0, postData.Length);

            // 从响应对象中获取响应流，并读取服务器返回的数据
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            // GetResponse itself throws WebException for protocol errors such as 404 or 500. This
            // check therefore only rejects non-200 codes that come back normally, such as 201 or
            // 204.
            if(response.StatusCode != HttpStatusCode.OK)
                {
                    throw new Exception(string.Format("HTTP返回{0}",response.StatusCode));
                }

            string result;
            // The body is decoded as UTF-8 whatever charset the server declares.
            using (Stream responseStream = response.GetResponseStream())
            using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
                result = reader.ReadToEnd();

            // Reached only after a full read, so an exception earlier in the method leaves the
            // previous referer in place.
            this.m_referer = url;
            return result;
        }
        /**
         * 基本GET操作
         * 
         **/
        public string get(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = m_cookie;
            request.Method = "GET";
            request.KeepAlive = true;
            request.UserAgent = m_useragent;
            request.Accept = "text/html, application/xhtml+xml, */*";
            request.ContentType = "application/x-www-form-urlencoded";
            request.Referer = m_referer;

            // A GET has no body, so the request goes out here directly; errors are handled the
            // same way as in post.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            if(response.StatusCode != HttpStatusCode.OK)
                {
                    throw new Exception(string.Format("HTTP返回{0}",response.StatusCode));
                }

            // GetTypeCode on an enum reports its underlying type, so this prints "Int32" for every
            // response rather than the status itself.
            Console.WriteLine(response.StatusCode.GetTypeCode());
         


            string result;
            using (Stream responseStream = response.GetResponseStream())
            using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
                result = reader.ReadToEnd();

            // Same referer update as in post, so a get and a post share one referer chain.
            this.m_referer = url;
            return result;
        }

        //下载文件
        public void get_file(string url,string name)
        {
            // Unlike get, this never updates m_referer, so a download does not change the referer
            // of the next call.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = m_cookie;
            request.Method = "GET";
            request.KeepAlive = true;
            request.UserAgent = m_useragent;
            request.Accept = "text/html, application/xhtml+xml, */*";
            request.ContentType = "application/x-www-form-urlencoded";
            request.Referer = m_referer;

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            if(response.StatusCode != HttpStatusCode.OK)
                {
                    throw new Exception(string.Format("HTTP返回{0}",response.StatusCode));
                }

            Console.WriteLine(response.StatusCode.GetTypeCode());
            // FileMode.Create replaces any existing file at name.
            using (Stream save = new FileStream(name, FileMode.Create))
            using (Stream readStream = response.GetResponseStream())
            {
                // Copies in 1024-byte chunks until Read returns 0, which marks the end of the
                // stream. A read can return fewer bytes, so only c bytes are written each time;
                // for example, a 2500-byte body is written as 1024, 1024 and 452.
                byte[] buff = new byte[1024];
                int c = readStream.Read(buff, 0, buff.Length);
                while (c > 0)
                {
                    save.Write(buff, 0, c);
                    c = readStream.Read(buff, 0, buff.Length);
                }
            }
        }

        #endregion

        #region 基本属性
        /// <summary>
        /// Both fields are set only by a successful login. update_price puts m_pid into its URL, so
        /// m_pid is null until then.
        /// </summary>
        public string m_pid;
        public string m_title;
        #endregion

        #region 用户登录操作
        public void login(string username,string passwd)
        {
            string url = "http://www.shop.example/m/molie/partner_login.php";
            // Both values are percent-escaped, so characters such as & or = cannot split the form
            // fields.
            string post_str = string.Format("pname={0}&password={1}",Uri.EscapeDataString(username),Uri.EscapeDataString(passwd));
            string res = post(url,post_str);

            // Parse throws if the body is not JSON. If "islogin" is absent, the indexer returns
            // null and ToString throws NullReferenceException.
            JObject jo = JObject.Parse(res);
            // Any value other than "1" counts as failure, and the server's "error" text becomes
            // the exception message.
            if (!jo["islogin"].ToString().Equals("1"))
                throw new Exception(jo["error"].ToString());
            m_pid = jo["partner_id"].ToString();
            m_title = jo["ptitle"].ToString();


            return;
        }
        # endregion

        # region 商家端产品修改操作
        /// <summary>
        /// shangjia and xiajia differ only in action=1 versus action=2 on the same endpoint. Both
        /// return true only when "success" reads exactly "1".
        /// </summary>
        public bool shangjia(string tid)
        {
            string url = "http://www.shop.example/agents/team/teamedittime.php?id={0}&action=1";
            url = string.Format(url,tid);
            string res = get(url);

            JObject jo = JObject.Parse(res);
            // ToString gives "1" for both a JSON integer 1 and a JSON string "1", so either form
            // counts as success.
            if (jo["success"].ToString() == "1")
                return true;
            else
                return false;
        }


        public bool xiajia(string tid)
        {
            string url = "http://www.shop.example/agents/team/teamedittime.php?id={0}&action=2";
            url = string.Format(url, tid);
            string res = get(url);

            JObject jo = JObject.Parse(res);
            if (jo["success"].ToString() == "1")
                return true;
            else
                return false;
        }

        /**
         * 由于操作不当可能造成大量退款，慎用！
         * 修改产品价格的操作
         */
        public bool update_price(string tid,string price)
        {
            // tid and price are inserted as given, without escaping, so they must already be
            // URL-safe.
            string url = "http://www.shop.example/biz/order/teamcosteidt.php?partner_id={0}&id={1}&team_price={2}";
            url = string.Format(url,m_pid,tid,price);
            string res = get(url);

            JObject jo = JObject.Parse(res);
            if (jo["success"].ToString() == "1")
                return true;
            else
                return false;
        }

        /**
         * 修改产品描述的操作
         */
        public bool update_detail(string tid,string detail)
        {

            // Only detail is escaped; tid goes into the body as given. The finished body is also
            // echoed to the console before sending.
            string url = "http://www.shop.example/agents/team/teamedittime.php?action=7";
            string post_str = string.Format("id={0}&detail={1}",tid,Uri.EscapeDataString(detail));
            Console.WriteLine(post_str);
            string res = post(url, post_str);

            JObject jo = JObject.Parse(res);
            if (jo["success"].ToString() == "1")
                return true;
            else
                return false;

        }

        /// <summary>
        /// The three set_* flag methods share action=8 and differ only in propty_name and the value
        /// strings. set_chara and set_lunch send "1"/"0", set_index_rec sends "Y"/"N", and all
        /// return the raw response unchecked.
        /// </summary>
        public string set_chara(string tid,bool is_chara)
        {
            string s;
            if(is_chara)
                s = "1";
            else
                s = "0";
            string url = "http://www.shop.example/agents/team/teamedittime.php?action=8&team_id={0}&propty_name=is_chara&propty_value={1}";
            url = string.Format(url,tid,s);
            return get(url);
        }

        public string set_lunch(string tid,bool is_lunch)
        {
            string s;
            if(is_lunch)
                s = "1";
            else
                s = "0";
            string url = "http://www.shop.example/agents/team/teamedittime.php?action=8&team_id={0}&propty_name=is_lunch&propty_value={1}";
            url = string.Format(url,tid,s);
            return get(url);
        }

        public string set_index_rec(string tid,bool index_rec)
        {
            string s;
            if(index_rec)
                s = "Y";
            else
                s = "N";
            string url = "http://www.shop.example/agents/team/teamedittime.php?action=8&team_id={0}&propty_name=index_rec&propty_value={1}";
            url = string.Format(url,tid,s);
            return get(url);
        }

        # endregion


        # region 档期维护操作
        /**
         * 创建档期的操作
         */
        public void set_date(string team_id, string begin_time, string end_time)
        {
            // begin_time and end_time are placed into the query unescaped. The reply is only
            // printed, so a failure from the server goes unnoticed by the caller.
            string url = "http://www.shop.example/agents/team/teamedittime.php?action=10&team_id={0}&begin_time={1}&end_time={2}";
            url = string.Format(url, team_id, begin_time, end_time);
            string res = get(url);
            Console.WriteLine(res);
        }
        #endregion

        #region 活动类型编辑
        /**
         * 关闭活动
         */
        public void close_huodong(string team_id)
        {
            // Sends team_prop=0 through action=8, while set_xg, set_xs and set_discount set
            // team_prop to 1, 2 and 3 through action=10.
            string url = "http://www.shop.example/agents/team/teamedittime.php?action=8&team_id={0}&propty_name=team_prop&propty_value=0";
            url = string.Format(url,team_id);
            string res = get(url);
            Console.WriteLine(res);
        }
        /**
         * 设置限购活动
         */
        public void set_xg(string team_id,string xg_attr,string xg_price)
        {
            string url = "http://www.shop.example/agents/team/teamedittime.php?action=10&team_id={0}&team_prop=1&xg_attr={1}&xg_price={2}";
            url = string.Format(url, team_id,xg_attr,xg_price);
            string res = get(url);
            // The prefix tells which call produced the printed reply; set_xs and set_discount use
            // "xs" and "dis".
            Console.WriteLine("xg"+res);
        }
        /**
         * 设置限时活动
         */
        public void set_xs(string team_id,string xs_attr,string xs_price)
        {
            string url = "http://www.shop.example/agents/team/teamedittime.php?action=10&team_id={0}&team_prop=2&xs_attr={1}&xs_price={2}";
            url = string.Format(url, team_id, xs_attr, xs_price);
            string res = get(url);
            Console.WriteLine("xs"+res);
        }

        /// <summary>
        /// Parameter order matches the URL: discount comes before discount_attr, unlike set_xg and
        /// set_xs, where the attribute comes first.
        /// </summary>
        public void set_discount(string team_id, string discount,string discount_attr)
        {
            string url = "http://www.shop.example/agents/team/teamedittime.php?action=10&team_id={0}&team_prop=3&discount={1}&discount_attr={2}";
            url = string.Format(url, team_id, discount,discount_attr);
            string res = get(url);
            Console.WriteLine("dis"+res);
        }
        #endregion
    }
}
