using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace program
{
    /// <summary>
    /// Account of the SmsApi.pl gateway: user name and plain password (sent as its MD5).
    /// </summary>
    public class RegistrationData
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class SMSItem
    {
        public string Message { get; set; }
        public string Phone { get; set; }
        public bool IsSent { get; set; }
    }

    /// <summary>
    /// Client of the SmsApi.pl plain HTTP interface (user.do, sms.do). The gateway's address is the
    /// setting smsApiUrl.
    /// </summary>
    public class SmsApiClient
    {
        // The GSM 03.38 basic alphabet; the characters of its extension table take two septets.
        private const string Gsm = "@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";
        private const string GsmRozszerzony = "^{}\\[~]|€\f";

        public RegistrationData RegistrationData { get; set; }

        /// <summary>
        /// Points left on the account, or -1 when the gateway refuses the account or can't be reached.
        /// </summary>
        public int GetCredits()
        {
            try
            {
                string odp = zapytanie("user.do", "&credits=1");
                if (odp.StartsWith("Points:"))
                {
                    return (int)decimal.Parse(odp.Substring(7).Trim(), CultureInfo.InvariantCulture);
                }
            }
            catch (WebException)
            {
            }
            return -1;
        }

        public List<SMSItem> SendSms(List<SMSItem> items)
        {
            foreach (SMSItem item in items)
            {
                string odp = zapytanie("sms.do", "&to=" + Uri.EscapeDataString(item.Phone) + "&message=" + Uri.EscapeDataString(item.Message) + "&encoding=utf-8");
                item.IsSent = odp.StartsWith("OK:");
            }
            return items;
        }

        /// <summary>
        /// Number of SMS parts the text takes: 160/153 characters in the GSM alphabet, 70/67 otherwise.
        /// </summary>
        public int RetrieveLength(string text)
        {
            int dlugosc = 0;
            foreach (char znak in text)
            {
                if (GsmRozszerzony.IndexOf(znak) >= 0)
                {
                    dlugosc += 2;
                }
                else if (Gsm.IndexOf(znak) >= 0)
                {
                    dlugosc++;
                }
                else
                {
                    return text.Length <= 70 ? 1 : (text.Length + 66) / 67;
                }
            }
            return dlugosc <= 160 ? 1 : (dlugosc + 152) / 153;
        }

        private string zapytanie(string polecenie, string parametry)
        {
            string adres = program.Properties.Settings.Default.smsApiUrl + polecenie + "?username=" + Uri.EscapeDataString(RegistrationData.UserName ?? "") + "&password=" + md5(RegistrationData.Password ?? "") + parametry;
            using (WebClient klient = new WebClient())
            {
                klient.Encoding = Encoding.UTF8;
                return klient.DownloadString(adres).Trim();
            }
        }

        private static string md5(string tekst)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(tekst)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
