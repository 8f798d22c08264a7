/*
 * Reversibly scrambles short strings drawn from a 64-character alphabet into 16-character codes
 * and back. EngEncrypt pads the input with digits taken from the current time and XORs each
 * character's alphabet index with a mask row chosen by the input length modulo 11. It also stores
 * the length as a letter at position 3. EngDecrypt reads that letter, rebuilds the same mask and
 * undoes the XOR. PwCheckString gates both by rejecting empty input or any character outside
 * gcLegalChar.
 */
using System;

namespace Winton.Core
{
    public static class PasswordSecurity
    {
        /// <summary>
        /// Returns 1 when ss is non-empty and every character occurs in gcLegalChar, otherwise 0.
        /// </summary>
        public static int PwCheckString(string ss)
        {
            int sslen;
            int retur = 1;
            sslen = ss.Length;
            if (sslen < 1) retur = 0;
            for (int i = 0; i < sslen; i++)
            {
                if (gcLegalChar.IndexOf(ss[i]) == -1)
                {
                    retur = 0;
                    break;
                }
            }
            return retur;
        }
        const int MAX_LENGTH = 200;
        const int iLL = 16;
        const int gcMaskNo = 11;
        public static string gcLegalChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_.";
        public static string[] gcPwdMask = {
			"sjn4hdrtmtjhgrly_yhmlo_oaHph5P7k",
			"3nemieokmbr_rm5hqm8nib_powyhapi2",
			"t4oFepAayRf_khrlBMnN3rtwlbYmih_H",
			"Idtb6nabBfmupkni7Amyogpdym_mbdbu",
			"hcq9tMbcybhgab_bohPm_MtwpJrokhiL",
			"qkaburvpmfhbbuuagguyphenyphenans",
			"_Windows95_Windows3.1_WindowsNT_",
			"Delphi2.01_Oracle7.3_and_HP_Unix",
			"DatabaseApplicationDevelopersGui",
			"mlMohsQobuUbclnqbtnhEyjksj.iJmig",
			"TheJavaTutorial_ObjectOrientedPr"
		};

        public static string EngDecrypt(string ss)
        {
            int mMaskNo = gcMaskNo;
            int iLL = 16;
            int unlen, MaskRow;
            string ssn = "";
            string Mask = "";
            // Position 3 holds the length marker: 'E' (69) minus 64 gives 5, and codes above 'Z'
            // (90) have 6 subtracted first.
            if (PwCheckString(ss) == 0) return "";
            //判斷sspwd密碼長度
            if (Convert.ToInt32(ss[3]) > 90)
            {
                unlen = Convert.ToInt32(ss[3]) - 64 - 6;
            }
            else
            {
                unlen = Convert.ToInt32(ss[3]) - 64;
            }

            // Same row choice as EngEncrypt, e.g. length 5 picks row 5; only the first 16
            // characters of the row serve as mask values.
            MaskRow = unlen % mMaskNo;
            for (int i = 0; i < iLL; i++)
            {
                char cc = gcPwdMask[MaskRow][i];
                int ns = gcLegalChar.IndexOf(cc);
                Mask += (Convert.ToChar(ns).ToString());
            }
            // XOR with the same mask index restores each original alphabet index, since (a ^ m) ^
            // m equals a.
            for (int i = 0; i < iLL; i++)
            {
                if (i < ss.Length)
                {
                    int np = gcLegalChar.IndexOf(ss[i]);
                    int nt = Convert.ToInt32(Mask[i]);
                    ssn += (gcLegalChar[np ^ nt]).ToString();
                }
            }
            string unc = "";
            for (int i = 4; i < iLL; i++)
            {
                if (i < ssn.Length)
                {
                    unc += (ssn[i]).ToString();
                }
            }
            // Index 3, the length marker, was skipped above; trimming to the stored length then
            // drops the padding.
            unc = ssn.Substring(0, 3) + unc;
            if (unlen > unc.Length) return unc;
            return unc.Substring(0, unlen);
        }

        public static string EngEncrypt(string ss)
        {
            int i, t, len, maxcode;
            string pwd1;
            string Mask = string.Empty;
            string rs = string.Empty;
            len = ss.Length;
            maxcode = len % gcMaskNo;
            for (i = 0; i <= 15; i++)
            {
                Mask += (Convert.ToChar(gcLegalChar.IndexOf(gcPwdMask[maxcode][i])).ToString());
            }
            if (len < 1 || len > 15) return string.Empty;
            if (PwCheckString(ss) == 0) return string.Empty;
            pwd1 = DateTime.Now.ToString("ssHHssmmssHHssmmssHHssmmssHHssmm");
            // Pads to 15 characters with time digits, so encoding the same input twice can give
            // different codes; decryption discards the padding.
            for (i = len + 1; i <= 15; i++)
            {
                ss += (pwd1[i - 1]).ToString();
            }
            // Repeats the character at index 3, giving 16 characters; that slot is later
            // overwritten by the length marker, so no input character is lost.
            ss = ss.Substring(0, 4) + ss.Substring(3);
            char[] chs = ss.ToCharArray();
            for (i = 0; i <= 15; i++)
            {
                chs[i] = Convert.ToChar(gcLegalChar.IndexOf(chs[i]));//目前字串
            }

            for (i = 0; i <= 15; i++)
            {
                // Both operands are below 64, so the XOR stays a valid alphabet index; the +1 here
                // is removed again when mapping back.
                t = (Convert.ToInt32(chs[i]) ^ Convert.ToInt32(Mask[i])) + 1;
                rs += Convert.ToChar(t).ToString();
            }
            //轉換後的字串k2
            char[] cs = rs.ToCharArray();
            for (i = 0; i <= 15; i++)
            {
                cs[i] = (gcLegalChar[(Convert.ToInt32(cs[i]) - 1)]);
            }
            if (len + 64 > 90)
            {
                cs[3] = Convert.ToChar(len + 64 + 6);
            }
            else
            {
                cs[3] = Convert.ToChar(len + 64);
            }
            rs = "";
            for (i = 0; i < cs.Length; i++)
            {
                rs += (cs[i]).ToString();
            }
            return rs;
        }
    }
}
