/*
 * Polls a web endpoint for update notices at a set interval and acts on the pipe-delimited reply.
 * The etch constructor copies a caller's CH record into the static chstruct fields, which hold
 * state shared by every instance. ch checks whether the interval has passed, builds a query from
 * ArmStatus fields, fetches the reply and passes it to decodeCH, then copies the static state back
 * into the CH member so the caller can store it. decodeCH either records a new check time and may
 * show an update dialog, or handles a rejection tag by calling into netsupport.dll and showing a
 * stop message.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;


namespace ETCH
{
  /// <summary>
  /// Class added to ETCH enabled applications to check for update notices
  /// </summary>
  public class etch
  {
    /// <summary>
    /// Values passed as callType to decodeCH; only CH_TYPE_CHECKING lets a reply change the timing
    /// and notice state.
    /// </summary>
    private enum calltypes
    {
      CH_TYPE_INSTALLCHECK = 0,
      CH_TYPE_REGISTERED = 1,
      CH_TYPE_CHECKING = 2
    }

    /// <summary>
    /// Class handles all the CH variables
    /// </summary>
    public struct chstruct
    {
      /// <summary>
      /// Every field is static, so all etch instances read and write the same state; LastCH and
      /// CheckTime are in DateTime ticks, and DocumentDate holds the server's notice date as a
      /// number.
      /// </summary>
      public static bool     InstallCheck=false;
      public static bool     RegisterCheck=false;
      public static ulong    LastCH=0;
      public static ulong    DocumentDate=0;
      public static ulong    CheckTime=0;
      public static bool     HaveUpdate=false;
      public static bool     ShowUpdate=true;
      public static string   URL="";
      public static string   Message="";
    }

    [DllImport("netsupport.dll")]
    public static extern Int32 _expireCurrentKey();

    /// <summary>
    /// ch splits this on '|' and reads indexes 3 and 4, so it must hold at least five fields; the
    /// default gives five "-" fields.
    /// </summary>
    private string ArmStatus= "-|-|-|-|-";
    private string ProgramName  = "Dralevik product";
    public CH CH= new CH();

    public etch()
    {
    }

    /// <summary>
    /// Seeds the shared static state from a stored CH record and mirrors it into this.CH, so the
    /// next ch call measures the interval from the caller's saved last check time.
    /// </summary>
    public etch(string pname, string astatus, CH ch)
    {
      ProgramName = pname;
      ArmStatus   = astatus;
      etch.chstruct.LastCH = ch.LastCH;
      etch.chstruct.CheckTime = ch.CheckTime;
      etch.chstruct.DocumentDate = ch.VersionStamp;
      this.CH.LastCH = etch.chstruct.LastCH;
      this.CH.CheckTime = etch.chstruct.CheckTime;
      this.CH.VersionStamp = etch.chstruct.DocumentDate;
    }

    /// <summary>
    /// Checks the server for update notices once the check interval has passed
    /// </summary>
    public void ch()
    {
      calltypes calltype=calltypes.CH_TYPE_CHECKING;

      string strArm=this.ArmStatus;
      string[] strList= strArm.Split('|');
      string weburl="";
      // If LastCH and CheckTime are both 0, the first call always checks; if LastCH is later than
      // now, the negative difference casts to a huge ulong, which also passes the test.
      DateTime dtNow = DateTime.Now;

      // Is it time to check again
      if ((ulong)(dtNow.Ticks - (long)etch.chstruct.LastCH) >= etch.chstruct.CheckTime)
      {
        calltype = calltypes.CH_TYPE_CHECKING;

        // When field 3 is not "DEFAULT", the query carries field 4 with the suffix "_r" on the
        // program name; otherwise it carries field 3 with "_u".
        if (strList[3] != "DEFAULT"  ) 
          weburl = string.Format("http://www.vendor.example{0}?{1}.chk&{2}","/cgi-bin/vrcheck", ProgramName+"_r", strList[4] ); 
        else
          weburl = string.Format("http://www.vendor.example{0}?{1}.chk&{2}","/cgi-bin/vrcheck", ProgramName+"_u", strList[3]);
      }
      else
        return;

      try 
      {
        HttpWebRequest wrqst = (HttpWebRequest) WebRequest.Create(weburl);
        // The user agent is the executing assembly's name followed by its version.
        wrqst.UserAgent = Assembly.GetExecutingAssembly().GetName().Name+" "+Assembly.GetExecutingAssembly().GetName().Version.ToString();
        HttpWebResponse response = (HttpWebResponse) wrqst.GetResponse();
        Stream resStream = response.GetResponseStream ();
        Encoding ec = System.Text.Encoding.GetEncoding("utf-8");
        StreamReader sRd = new StreamReader(resStream ,  ec);
        string strResp = sRd.ReadToEnd();
        response.Close();
        sRd.Close();
        // Only WebException is caught below, so a conversion or index error thrown while decoding
        // the reply reaches the caller.
        decodeCH(strResp, (int) calltype);
        // copy the struct states into the class item
        this.CH.LastCH         =  etch.chstruct.LastCH;
        this.CH.CheckTime      =  etch.chstruct.CheckTime;
        this.CH.VersionStamp  =  etch.chstruct.DocumentDate;
      }
      catch (WebException) 
      {
      }
    }

    /// <summary>
    /// Time to check
    /// </summary>
    public bool etchTime()
    {
      // Runs the same interval test as ch but makes no request and changes no state.
      return ((ulong)(DateTime.Now.Ticks - (long)etch.chstruct.LastCH) >= etch.chstruct.CheckTime);
    }

    /// <summary>
    /// This function deals with the data that was obtained from the vrcheck.pl
    /// </summary>
    public void decodeCH(string data, int callType)
    {
      ulong        docDate=0;
      ulong        checkTime=0;
      string       message="";
      string       web="";

      string strFields=data;
      // The expected reply layout is tag, notice date, check interval in seconds, message, URL; an
      // "ETCH" reply with fewer than five fields throws IndexOutOfRangeException.
      string[] strList= strFields.Split('|');

      if (strList[0] == "ETCH")
      {
        if (callType == (int) calltypes.CH_TYPE_INSTALLCHECK)
          etch.chstruct.InstallCheck=true;
        if (callType == (int) calltypes.CH_TYPE_REGISTERED)
          etch.chstruct.RegisterCheck=true;

        docDate =	Convert.ToUInt64(strList[1]);
        // Converts seconds to ticks: a value of 3600 becomes 36,000,000,000 ticks, which is one
        // hour.
        checkTime = Convert.ToUInt64(strList[2]) * (ulong) TimeSpan.TicksPerSecond;
        message =	strList[3];
        web =	strList[4];
      }
      else
      {
        // Any other tag leaves all state untouched; only this tag leads to the key expiry call,
        // the stop dialog and the browser page.
        if (strList[0] == "CALINTI")
        {
          _expireCurrentKey();
          MessageBox.Show(string.Format("You are using an invalid registration code\n\nThe registration code used in this program has been revoked!\n\n{0} will now exit.\n", ProgramName), 
            string.Format("{0} Invalid Registration Code", ProgramName), 
            MessageBoxButtons.OK,  MessageBoxIcon.Stop);
          Process.Start("http://www.vendor.example/invalid.htm");
        }
        return;
      }

      // Install and registered checks only set their flags above; only the periodic check goes on
      // to store new timing and notice data.
      switch(callType)
      {
        case((int)calltypes.CH_TYPE_INSTALLCHECK):
          return;
        case((int)calltypes.CH_TYPE_REGISTERED):
          return;
        case ((int)calltypes.CH_TYPE_CHECKING):
          break;
        default:
          return;
      }

      DateTime jDate = DateTime.Now;
      // Stamps the current time as the last check, so the next check waits for the interval the
      // server sent.
      etch.chstruct.LastCH = (ulong) jDate.Ticks;
      etch.chstruct.CheckTime = checkTime;
      etch.chstruct.URL = web;
      etch.chstruct.Message = message;

      // When no date is stored, the first reply becomes the baseline, so that reply never raises a
      // notice by itself.
      if (etch.chstruct.DocumentDate == 0)
        etch.chstruct.DocumentDate = docDate;
      // A notice shows only when the server date is newer and a URL was sent. For example, stored
      // 100 and server 105 shows it and sets DocumentDate to 105, so the same notice is not shown
      // again.
      if ((etch.chstruct.DocumentDate < docDate) && (etch.chstruct.URL.Length > 0))
      {
        etch.chstruct.HaveUpdate = true;
        etch.chstruct.DocumentDate = docDate;
        DialogResult ans=MessageBox.Show(etch.chstruct.Message + "\n\nClick OK to read the update notice. Cancel to read it later", String.Format("Message from {0}", ProgramName), MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
        Uri updateUri;
        // The URL opens only on OK and only if it parses as an absolute http or https address.
        if (ans==DialogResult.OK && Uri.TryCreate(etch.chstruct.URL, UriKind.Absolute, out updateUri)
          && (updateUri.Scheme == Uri.UriSchemeHttp || updateUri.Scheme == Uri.UriSchemeHttps))
          Process.Start(etch.chstruct.URL);
      }
    }
  }

  /// <summary>
  /// this class is referenced in the active process for your application
  /// </summary>
  public class CH
  {
    /// <summary>
    /// The host keeps this record between runs; etch copies it into chstruct and writes the results
    /// back.
    /// </summary>
    public ulong LastCH;
    public ulong CheckTime;
    public ulong VersionStamp;
    public CH()
    {
    }

    public CH(ulong vstamp)
    {
      VersionStamp = vstamp;
    }
  }
}
