using System;

namespace JalleVel
{
  public class UserConfig : IxmeRia.QuickBooks
  {
    string ConnectionString="";

    public UserConfig(string ConnectionString)
    {
      this.ConnectionString=ConnectionString;
     
    }
    /// <summary>
    /// This function is used to save the configuration for hiding / showing
    /// the inbox folder
    /// </summary>
    public void SaveInboxConfig(long UserCode,int inboxConfigValue)
    {
      if (!ConfigurationExists(UserCode))
      {
        string saveConfig="INSERT INTO QBUSERCONFIG(USERCODE,DISPLAYINBOX)VALUES("
        +UserCode+","+inboxConfigValue+")";
        QBSaveUpdateDelete(this.ConnectionString,saveConfig);

      }
      else
      {
        string saveConfig="UPDATE QBUSERCONFIG SET DISPLAYINBOX="+inboxConfigValue+
         " WHERE USERCODE = "+UserCode;
        QBSaveUpdateDelete(this.ConnectionString,saveConfig);

      }

    }
    /// <summary>
    /// checks whether the user configuration exists or not
    /// </summary>
    public bool ConfigurationExists(long UserCode)
    {
      bool flag=false;
      string existsUserConfig="SElECT COUNT(*) FROM QBUSERCONFIG WHERE USERCODE="+UserCode;
      int existsConfig=Convert.ToInt32(GetScalarvalue(ConnectionString,existsUserConfig));
      if(existsConfig>0)
        flag=true;
      else
        flag=false;
      return flag;
    }
    /// <summary>
    /// whether "hide inbox" is set for the particular user
    /// </summary>
    public bool GetInboxConfig(long UserCode)
    {
      bool flag=false;
      string hideQuery="SELECT COUNT(*) FROM QBUSERCONFIG WHERE USERCODE = "
        +UserCode+" AND DISPLAYINBOX=1";
      int hide=Convert.ToInt32(GetScalarvalue(ConnectionString,hideQuery));
      if(hide>0)
        flag=true;
      else 
        flag=false;
      return flag;
    }

  }
}
