/*
 * Wraps Coder so that callers get an integer status instead of exceptions, and it reads and saves
 * two strings through the application Settings. Code and Decode first reset status to 5000. A null
 * result sets 312 or 314, an exception sets 315 or 316, and success sets 5100. Failures return
 * null. getStatus reports the last call on this instance only.
 */
using System;
using JalvaRo.Properties;

namespace DordaTro
{
    public class CoderUtils
    {
        Settings m_settings = new Settings();
        
    int status = 5000;

     public int getStatus() {  return status; }

     public string GetRec()
     {
         return m_settings.ReqCode;
     }

     public void SetRec(string rec)
     {
         // Each setter saves at once instead of waiting for a later Save.
         m_settings.ReqCode=rec;
         m_settings.Save();
     }

    
     public string GetAct()
     {
         return m_settings.ActCode;
     }

     public void SetAct(string act)
     {
         m_settings.ActCode = act;
         m_settings.Save();
     }


     public byte[] Code(byte[] s, byte[] p)
        {
            status = 5000;
            byte[] a = null;
            try
            {
              a = Coder.Code(s, p);
              // Coder.Code returns null only for null or empty input, so 312 marks that case.
              if (a == null) { status = 312;return null; }
            }
            catch (Exception ex)
            {
                status = 315; 
                return null;
            }
            status = 5100;
    
            return a;
        }

        
     public byte[] Decode(byte[] s, byte[] p)
        {
            status = 5000;
            byte[] a = null;
            try { a = Coder.Decode(s, p); if (a == null) {status = 314;return null; }
            }
            catch (Exception ex) { status = 316;return null; }
            status = 5100;
            return a;
        }

    }
}
