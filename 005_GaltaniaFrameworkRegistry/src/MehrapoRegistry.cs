/*
 * Reads proxy settings from the ProxySettings subkey of REG_PATH_MA through a lazily created
 * shared instance. Each value is returned as the raw registry object, with null passed as the
 * fallback argument, so callers convert types themselves.
 */
namespace Galtania.Framework.Registry
{
  public class MehrapoRegistry : BaseRegistry
  {
    private const string REG_KEY_PS_USEPROXY = "UseProxyServerFlag";
    private const string REG_KEY_PS_PROXYIP = "ProxyIP";
    private const string REG_KEY_PS_PROXYPORT = "ProxyPort";
    private const string REG_KEY_PS_PROXYDOMAIN = "ProxyDomain";
    private const string REG_KEY_PS_PROXYUSER = "ProxyUsername";
    private const string REG_KEY_PS_PROXYPWD = "ProxyPwd";

    private static MehrapoRegistry _Instance;

    private MehrapoRegistry() { }

    public static MehrapoRegistry Instance
    {
      get { return _Instance ?? (_Instance = new MehrapoRegistry()); }
    }

    public object IsProxyUsed
    {
      // The flag comes back unconverted rather than as a bool, so callers must interpret the
      // stored value.
      get { return GetValue(REG_PATH_MA_PROXYSETTINGS, REG_KEY_PS_USEPROXY, null); }
    }

    public object ProxyIPAddress
    {
      get { return GetValue(REG_PATH_MA_PROXYSETTINGS, REG_KEY_PS_PROXYIP, null); }
    }

    public object ProxyPort
    {
      get { return GetValue(REG_PATH_MA_PROXYSETTINGS, REG_KEY_PS_PROXYPORT, null); }
    }

    public object ProxyDomain
    {
      get { return GetValue(REG_PATH_MA_PROXYSETTINGS, REG_KEY_PS_PROXYDOMAIN, null); }
    }

    public object ProxyUsername
    {
      get { return GetValue(REG_PATH_MA_PROXYSETTINGS, REG_KEY_PS_PROXYUSER, null); }
    }

    public object ProxyPassword
    {
      get { return GetValue(REG_PATH_MA_PROXYSETTINGS, REG_KEY_PS_PROXYPWD, null); }
    }

    /// <summary>
    /// Declared last, but it depends only on the base class's REG_PATH_MA, so its place among the
    /// static initializers does not change its value.
    /// </summary>
    private static readonly string REG_PATH_MA_PROXYSETTINGS = REG_PATH_MA + @"\ProxySettings";
  }
}
