/*
 * Wraps the log4net logger named loginfo. One SetConfig overload configures from the application's
 * XML config and the other from a given file. Both log methods take a shared lock, write at info
 * or error level, and skip writing when that level is disabled.
 */
using System;
using log4net;
using log4net.Appender;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    class LogHelper
    {
        private static object lockThis = new object();
        public static readonly ILog loginfo = LogManager.GetLogger("loginfo");
        public static void SetConfig()
        {
            log4net.Config.XmlConfigurator.Configure();
        }
        public static void SetConfig(FileInfo configFile)
        {
            log4net.Config.XmlConfigurator.Configure(configFile);
        }
        public static void log(string info){
            lock(lockThis){
                if(loginfo.IsInfoEnabled){
                    loginfo.Info(info);
                }
            }            
        }
        public static void log(string info,Exception se){
            lock(lockThis){
                if(loginfo.IsErrorEnabled){
                    loginfo.Error(info,se);
                }
            }            
        }


    }
}
