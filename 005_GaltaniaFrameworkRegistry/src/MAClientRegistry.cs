/*
 * Maps named values under the base class's REG_PATH_MA key and its MAClient, MAGetter_Comp,
 * DataAccessors and PaveAccessor subkeys onto properties of a lazily created shared instance.
 * Client identity and address values come from the parent key itself, while service, timing,
 * logging and printer settings come from MAClient. Most getters return the raw registry object, so
 * callers convert it themselves. The string-typed getters turn a missing or non-string value into
 * null. Only the two web service URLs can be written.
 */
using System.Collections.Generic;

namespace Galtania.Framework.Registry
{
  public class MAClientRegistry : BaseRegistry
  {
    /// <summary>
    /// This subkey holds the client's service, timing, logging, printer and DataAccessors values.
    /// </summary>
    private static readonly string REG_PATH_MA_CLIENT = REG_PATH_MA + @"\MAClient";
    /// <summary>
    /// A separate subkey, read for the second web service URL and its version.
    /// </summary>
    private static readonly string REG_PATH_MA_GETTER_COMP = REG_PATH_MA + @"\MAGetter_Comp";

    private const string REG_KEY_CLIENTID = "ClientID";
    private const string REG_KEY_CLIENT_PWD = "ClientPassword";
    private const string REG_KEY_WW_SYSTEM = "WWSystem";
    private const string REG_KEY_CLIENT_DESC = "ClientIDDescription";
    private const string REG_KEY_CLIENT_TITLE = "ClientIDShortname";
    private const string REG_KEY_CLIENT_LONGNAME = "ClientIDLongname";
    private const string REG_KEY_CLIENT_ADDRESS = "ClientIDAddress";
    private const string REG_KEY_CLIENT_ADDRESS_STREET = "ClientIDAddressStreet";
    private const string REG_KEY_CLIENT_ADDRESS_ZIP = "ClientIDAddressZip";
    private const string REG_KEY_CLIENT_ADDRESS_CITY = "ClientIDAddressCity";
    private const string REG_KEY_CLIENT_ADDRESS_COUNTRY = "ClientIDAddressCountry";

    /// <summary>
    /// Both URL constants name the same value, "WebserviceURL". They differ only in the subkey they
    /// are read from, so MAClient and MAGetter_Comp keep independent URLs.
    /// </summary>
    private const string REG_KEY_MC_WEBSERVICE_URL = "WebserviceURL";

    private const string REG_KEY_MAGC_WEBSERVER_URL = "WebserviceURL";
    
    private const string REG_KEY_MC_MAX_DS = "MaxDatasets";
    private const string REG_KEY_MC_MAX_DS_TIMEOUT = "MaxDSTimeout";
    private const string REG_KEY_MC_MIN_DS_TIMEOUT = "MinDSTimeout";
    private const string REG_KEY_MC_TIMER_SAMPLES = "TimerSamples";
    private const string REG_KEY_MC_UPDATE_INTERVAL = "UpdateInterval";
    private const string REG_KEY_MC_JOBLISTEN_PORT = "JobListenPort";
    private const string REG_KEY_MC_LOGLEVEL = "LogLevel";
    private const string REG_KEY_MC_DLLVERSION = "NeededDLLVersion";
    private const string REG_KEY_MC_DIAGNOSE_ADRESSE = "DiagnoseAdresse";
    private const string REG_KEY_MC_PRINTER = "Printer";
    private const string REG_KEY_MC_COPYPRINTER = "CopyPrinter";
    private const string REG_KEY_GC_VERSION = "Version";

    private static MAClientRegistry _Instance;

    private MAClientRegistry()
    {
    }

    public static MAClientRegistry Instance
    {
      // The first access creates the instance, and later reads reuse it.
      get { return _Instance ?? (_Instance = new MAClientRegistry()); }
    }

    public object WebserviceURL
    {
      // Null is passed as the fallback argument. The setter writes to the same subkey and name, so
      // a value set here is what the getter reads back.
      get { return GetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_WEBSERVICE_URL, null); }
      set { SetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_WEBSERVICE_URL, value); }
    }

    public object MAGetterCompUrl
    {
      get { return GetValue(REG_PATH_MA_GETTER_COMP, REG_KEY_MAGC_WEBSERVER_URL, null); }
      set { SetValue(REG_PATH_MA_GETTER_COMP, REG_KEY_MAGC_WEBSERVER_URL, value); }
    }

    /// <summary>
    /// Returns the stored object with no conversion to a number; the timing, port, log level and
    /// version getters below do the same.
    /// </summary>
    public object MaxDS
    {
      get { return GetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_MAX_DS, null); }
    }

    public object MaxDSTimeout
    {
      get { return GetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_MAX_DS_TIMEOUT, null); }
    }

    public object MinDSTimeout
    {
      get { return GetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_MIN_DS_TIMEOUT, null); }
    }

    public object TimerSamples
    {
      get { return GetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_TIMER_SAMPLES, null); }
    }

    public object UpdateInterval
    {
      get { return GetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_UPDATE_INTERVAL, null); }
    }

    public object JoblistenPort
    {
      get { return GetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_JOBLISTEN_PORT, null); }
    }

    public object LogLevel
    {
      get { return GetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_LOGLEVEL, null); }
    }

    public object DllVersion
    {
      get { return GetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_DLLVERSION, null); }
    }

    public object MAGetterCompVersion
    {
      get { return GetValue(REG_PATH_MA_GETTER_COMP, REG_KEY_GC_VERSION, null); }
    }

    public object DiagnoseAddresse
    {
      get { return GetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_DIAGNOSE_ADRESSE, null); }
    }

    public string Printer
    {
      // `as string` returns null when the stored value is numeric or binary rather than text.
      get { return GetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_PRINTER, null) as string; }
    }

    public string CopyPrinter
    {
      get { return GetValue(REG_PATH_MA_CLIENT, REG_KEY_MC_COPYPRINTER, null) as string; }
    }

    public object ClientID
    {
      // Identity values sit directly under REG_PATH_MA, one level above the MAClient subkey,
      // unlike the service settings above.
      get { return GetValue(REG_PATH_MA, REG_KEY_CLIENTID, null); }
    }

    public object ClientPassword
    {
      get { return GetValue(REG_PATH_MA, REG_KEY_CLIENT_PWD, null); }
    }

    public object WWSystem
    {
      get { return GetValue(REG_PATH_MA, REG_KEY_WW_SYSTEM, null); }
    }

    public object ClientDescription
    {
      get { return GetValue(REG_PATH_MA, REG_KEY_CLIENT_DESC, null); }
    }

    public object ClientTitel
    {
      get { return GetValue(REG_PATH_MA, REG_KEY_CLIENT_TITLE, null); }
    }

    public object ClientLongname
    {
      get { return GetValue(REG_PATH_MA, REG_KEY_CLIENT_LONGNAME, null); }
    }

    public object ClientAddress
    {
      get { return GetValue(REG_PATH_MA, REG_KEY_CLIENT_ADDRESS, null); }
    }

    public object ClientAddressStreet
    {
      get { return GetValue(REG_PATH_MA, REG_KEY_CLIENT_ADDRESS_STREET, null); }
    }

    public object ClientAddressZip
    {
      get { return GetValue(REG_PATH_MA, REG_KEY_CLIENT_ADDRESS_ZIP, null); }
    }

    public object ClientAddressCity
    {
      get { return GetValue(REG_PATH_MA, REG_KEY_CLIENT_ADDRESS_CITY, null); }
    }

    public object ClientAddressCountry
    {
      get { return GetValue(REG_PATH_MA, REG_KEY_CLIENT_ADDRESS_COUNTRY, null); }
    }

    public IEnumerable<KeyValuePair<string, string>> DataAccessors
    {
      // Reads every value of the DataAccessors subkey through GetValues as name/text pairs. This
      // lets callers enumerate entries whose names are not fixed in code.
      get { return GetValues(REG_PATH_MA_CLIENT + @"\DataAccessors"); }
    }

    public string PaveAccessorDBServer
    {
      // Each PaveAccessor getter builds the same subkey path and reads one value, so assembling
      // the full connection data takes one registry read per part.
      get { return GetValue(REG_PATH_MA_CLIENT + @"\PaveAccessor", "DBServer", null) as string; }
    }

    public string PaveAccessorDBName
    {
      get { return GetValue(REG_PATH_MA_CLIENT + @"\PaveAccessor", "DatabaseName", null) as string; }
    }

    public string PaveAccessorDBUser
    {
      get { return GetValue(REG_PATH_MA_CLIENT + @"\PaveAccessor", "DBUser", null) as string; }
    }

    public string PaveAccessorDBPassword
    {
      get { return GetValue(REG_PATH_MA_CLIENT + @"\PaveAccessor", "DBPassword", null) as string; }
    }

    public string PaveAccessorPatientenBilderPfad
    {
      // As with the other PaveAccessor values, a value that is not text yields null.
      get { return GetValue(REG_PATH_MA_CLIENT + @"\PaveAccessor", "PatientenBilderPfad", null) as string; }
    }
  }
}
