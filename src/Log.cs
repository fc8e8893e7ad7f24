/*
 * Configures log4net from the application's XML configuration on the first getLog call, then
 * returns that same cached logger.
 */
using log4net.Config;
using log4net;

namespace GenerarTXTEspecial
{
    class Log
    {
        private static ILog _log;

        public static ILog getLog()
        {
            if (_log == null)
            {
                log4net.Config.XmlConfigurator.Configure();
                _log = LogManager.GetLogger(typeof(Log));
            }
            return _log;
        }
    }
}
