/*
 * Reversibly scrambles short passwords into printable text and back, using static methods that
 * share a fixed set of alphabets and eleven 31-character mask strings. Encryption validates the
 * input and pads it with digits from the current time. It then shifts characters right from the
 * fourth slot, replaces each character by its alphabet index and XORs that with a mask chosen by
 * password length modulo 11. Each result is spelled as one character, or as U+0001 plus a
 * character, and the fourth slot carries the length instead. Decryption splits on U+0001, reads
 * the length, reverses the XOR and the shift, and truncates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Winton.Core
{
    /// <summary>
    /// All members are static, and EncryptStrNew and DecryptStrNew can also be called as extension
    /// methods on string.
    /// </summary>
    public static class PasswordSecurityV2
    //密码加解密算法全新设计。算法复杂，高安全，高时效。不兼容 PSAPI 算法逆序加密需求。
    { 
//'通用密码保护算法
//'兼容了做过数字替换的的密码，同时也能解码正常的密码，返回正确的结果
//'新的特性在于：AScrambleChar1=AScrambleChar1 xor GC_CHAR_MASK1(i) xor GC_CHAR_MASK2_IN(i) 字符是前两位解码，后两位加密
//'也就是两位的半随机数加进来了
//'解码规则：AScrambleChar1=AScrambleChar1 xor GC_CHAR_MASK1(i) xor GC_CHAR_MASK2_OUT(i)，编码时相反，内外两组掩码存储的地方加倍

//'加密解密的字符限定
const int MAX_LENGTH=200;
//'多字符加解密时的掩码长度限制
const int ILL=16;

//'定长算法解密限制
const int I_LEN_LIMIT=31;
//'多掩码时，掩码的组数
const int GC_MASK_NO=11;
//'加解密的结果长度限制一定是大写或小写，为了在解密运算中区分出一组字符而限定
//'新的组中对“.”和“_”的位置进行交换 char(95)和char(46).可用字符从此为 62 变为 63 个
const string GC_LEGAL_CHAR="0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_.";
//'为32个特殊字符
//'不能包含“,”及WINDOWS可能会用到的特殊字符，因分析“Word”等编写的宏密码盒子的算法，得知，不能包含3F和2C，3F应该是分割用的。
//'多出三个“ \和 空格“ 增加强度
const string GC_LEGAL_CHAR_NEW="0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_.`-=[]\\;',./~!@#$%^&*()_+{}|:\"<>? ";
//'6个基础掩码, 还有5个备用, 定长的掩码数组中用相同的值表示不用的备用掩码.
const string GC_CHAR_MASK1 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz_.";
/// <summary>
/// Second-character table for encoded values 65 to 128: value i becomes U+0001 followed by
/// GC_CHAR_MASK2[i - 65], and its 64 entries cover exactly that range.
/// </summary>
const string GC_CHAR_MASK2 = "0123456789ABCDEFGHIJKLMNOPQRSTU`-=[]\\;',./~!@#$%^&*()_+{}|:\"<>? ";
//'11组掩码, 还有9组备用, 定长的掩码数组中用相同的值表示不用的备用掩码.
static string[] GC_PWD_MASK = {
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
"TheJavaTutorial_ObjectOrientedPr"};
        //'1#
        //'''函数开始 字符转换数字
        private static int PwCheckChar(String AValue)
        {
            // Returns -1 for null or anything but a single character, 1 if it is in the
            // 64-character alphabet, otherwise 0.
            if (AValue == null || AValue.Length!=1)
            {
                return -1;
            }
            else if (GC_LEGAL_CHAR.Contains( AValue))
            {
                return 1;
            }
            return 0;
        } 
        //'''函数结束 字符转换数字

        //'2#
        //'''函数开始 字符转换数字
        private static int PwCheckCharNew(String AValue)
        {
            // Same as PwCheckChar, but against the 97-character alphabet.
            if (AValue == null || AValue.Length != 1)
            {
                return -1;
            }
            else if (GC_LEGAL_CHAR_NEW.Contains(AValue))
            {
                return 1;
            }
            return 0;
        } 
        //'''函数结束 字符转换数字

        //'3#
        //'函数开始 判断字符串是否合法
        private static int PwCheckString(String AValue)
        {
            int retVal=0;
            // Null or empty yields 0; otherwise the result is 1 unless some character lies outside
            // the 64-character alphabet.
            if (AValue == null || AValue.Length<1)
            {
                return 0;
            }
            else
            {
               retVal = 1;
                for (int I =0 ; I < AValue.Length; I++)
                {
                    if (!GC_LEGAL_CHAR.Contains(AValue[ I].ToString()))
                    {
                        retVal = 0;
                        break;
                    }
                }
            }
            return retVal;
        } 
        //'''-------函数结束-------------------

        //'4#
        //'-----------函数开始 判断新字符串是否合法
        private static int PwCheckStringNew(String AValue,bool ADecrypt)
        {
            int retVal=0;
            if (AValue == null || AValue.Length < 1)
            {
                return 0;
            }
            else
            {
                retVal = 1;
                for (int I =0 ; I<AValue.Length; I++)
                {
                    // When validating ciphertext, the U+0001 prefix of two-character tokens is
                    // allowed; every other character must be in the 97-character alphabet, which
                    // contains every output character of EncryptStrNew.
                    if (ADecrypt && AValue[I] == 1)
                    {
                        continue;
                    }
                    if (!GC_LEGAL_CHAR_NEW.Contains(AValue[I].ToString()))
                    {
                        retVal = 0;
                        break;
                    }
                }
            }

            return retVal;
        } 
        //'''-----------函数结束 判断新字符串是否合法

        //'5#
        //'-----函数开始 加密字符串

        public static string EncryptStr(String AValue)
        {//加密字符串
            return EncryptStrNew(AValue);
        }
        //'''-----函数结束 加密字符串



        //'7#
        //'函数开始 加密新字符串
        public static string EncryptStrNew(this String AValue)
        {
            if (AValue == null)
            {
                return "";
            }
            string AEncryptedValue="";
            string retVal = "";
            int ALength = AValue.Length;
            // The mask group depends only on length, so decryption can rebuild it from the stored
            // length; an 8-character password uses GC_PWD_MASK[8] and a 13-character one uses
            // GC_PWD_MASK[2].
            int IMask = ALength % GC_MASK_NO;//'选取方法长度
            string sXor="";
            for (int i=0;i<I_LEN_LIMIT;i++)
            {
               // Each mask character becomes its index in GC_LEGAL_CHAR_NEW, which falls in 0..63
               // because all mask characters lie in its first 64 entries, and is held as a char
               // for the XOR below.
               sXor += ((char)GC_LEGAL_CHAR_NEW.IndexOf(GC_PWD_MASK[IMask][i])).ToString();
            }

            // Only 1 to 30 characters are accepted, which leaves room in 31 slots for at least one
            // padding character; anything else yields an empty string.
            if (ALength < 1 || ALength > 30)//'字符串不能为空
            {
                return AEncryptedValue;
            }
            if (PwCheckStringNew(AValue, false) == 0)//'不合法的字符串返回空字符串
            {
                return AEncryptedValue;
            }

            //append time to 30 bytes, and at least one byte after the password
            string timeStr = DateTime.Now.ToString("ssHHssmmssHHssmmssHHssmmssHHssmm");
            // Padding fills slots ALength+1..30 from the 32-digit timestamp, and the ii ==
            // ALength+1 condition adds one character even when ALength is 30, giving 31 slots then
            // and 30 otherwise; a 5-character password gets timeStr[5..29], so ciphertext varies
            // with time.
            for(int ii = ALength+1; ii <= 30 || ii == ALength+1; ii++)
                AValue += timeStr[ii-1];

            //'字符串顺序打乱
           
            for (int I = I_LEN_LIMIT;I>=5; I--)//'取出一个字符插在第二位以后
            {
                // Walking down from slot 31, each slot from the fifth on takes a copy of its left
                // neighbour, so characters from index 3 move one place right and the last
                // character, which is padding, drops off. Index 3 is left duplicated and is later
                // overwritten by the length marker.
                if (I <= AValue.Length)
                {
                    char C = AValue[I - 2];
                    AValue = AValue.Remove(I - 1, 1);
                    AValue = AValue.Insert(I - 1, C.ToString());
                }
            }

            //'字符统一转换成定长的数字
            for (int I =1 ; I <= I_LEN_LIMIT; I++)
            {
                if (I <= AValue.Length)
                {
                    // Each character becomes its first index in the 97-character alphabet, so '_'
                    // and '.' map to 62 and 63 wherever they appear.
                    char C = (char)GC_LEGAL_CHAR_NEW.IndexOf(AValue[I - 1]);
                    AValue = AValue.Remove(I - 1, 1);
                    AValue = AValue.Insert(I - 1, C.ToString());
                }
            }
            //'第一步加密字符，掩码可以反向工程
            int AScrambleChar=0;
            for (int I =1 ; I<=I_LEN_LIMIT; I++)
            {
                if (I <= AValue.Length)
                {
                    // An index below 128 XORed with a mask value below 64 stays below 128, so
                    // after +1 every value is 1..128; the +1 matches the i - 1 lookups below.
                    AScrambleChar = (AValue[I - 1] ^ sXor[I - 1]) + 1;//'解密字符都较加密字符要高, "^"才不会出错
                    AEncryptedValue += ((char)(AScrambleChar)).ToString();
                }
            }
            //'最后密文可以是大小写字符，密文没有0-9之类特殊字符 超过的部分转换为对应的字符
            for (int I=1 ;I <= I_LEN_LIMIT; I++)
            {
                if (I <= AEncryptedValue.Length)
                {
                    // Slot four stores the length: 1..26 become 'A'..'Z', and 27..30 skip six
                    // codes to 'a'..'d' (27 + 64 = 91 > 90, so 97, 'a').
                    if (I == 4)//'第三位的存储长度信息
                    {
                        if (ALength + 64 > 90)
                        {
                            retVal += ((char)(ALength + 64 + 6)).ToString();
                        }
                        else
                        {
                            retVal += ((char)(ALength + 64)).ToString();
                        }
                    }
                    else
                    {
                        int i = AEncryptedValue[I - 1];
                        // Values 1..64 become one GC_LEGAL_CHAR character at i - 1, while values
                        // 65..128 become U+0001 plus GC_CHAR_MASK2[i - 65]; for example, 70 gives
                        // U+0001 then '5'.
                        if (i <= 64)
                        {
                            retVal += GC_LEGAL_CHAR[i - 1].ToString();
                        }
                        else
                        {
                            retVal += "\x1" + GC_CHAR_MASK2[i - 64 - 1];
                        }
                    }
                }

            }

            return retVal;
        }
        //'''---------函数结束 加密新字符串


        //'9#
        //'-----------------函数开始 解密字符串
        public static string DecryptStr(String AValue)
        {//'解密字符串
            return DecryptStrNew(AValue);
        }
        //'''----------------函数结束 解密字符串


       //'11#
        //'''函数开始 解密新字符串
        public static string DecryptStrNew(this String AValue)
        {
            if (AValue == null)
            {
                return "";
            }

            // Surrounding whitespace is dropped before validation, and U+0001 is not whitespace,
            // so a leading marker is kept.
            AValue = AValue.Trim();
            if (PwCheckStringNew(AValue, true)== 0)
            {
                return "";
            }
            //'字符数组化

            var AArray= new List <string>();
            string AArrayValue=AValue;
            while (!AArrayValue.Equals(""))
            {
                // A U+0001 together with the character after it forms one slot token; any other
                // character stands alone.
                if (AArrayValue[0] == 1)
                {
                    AArray.Add(AArrayValue.Substring(0, 2));
                    AArrayValue = AArrayValue.Remove(0, 2);
                }
                else
                {
                    AArray.Add(AArrayValue.Substring(0, 1));
                    AArrayValue=AArrayValue.Remove(0, 1);
                }
            }
            // At least four tokens are needed to reach the length slot, and no more than the 31
            // slots encryption produces.
            if (AArray.Count < 4 || AArray.Count > I_LEN_LIMIT)
            {
                return "";
            }
            //'获取字符串长度
            int ALength=0;
            // Reverses the length marker: letters above 'Z' carry the extra 6, so 'a' gives 97 -
            // 70 = 27 and 'H' gives 72 - 64 = 8.
            if (AArray[3][0] > 'Z')
            {
                ALength = AArray[3][0] - 64 - 6;
            }
            else
            {
                ALength = AArray[3][0] - 64;
            }
            // A length outside 1 to the token count is rejected with an empty string.
            if (ALength < 1 || ALength > AArray.Count)
            {
                return "";
            }

            int IMask= ALength % GC_MASK_NO; //'选取掩码组
            //'获取还原密码的掩码向量
            string sXor = "";
            for (int i = 0; i < I_LEN_LIMIT; i++)
            {
              sXor += ((char)GC_LEGAL_CHAR_NEW.IndexOf(GC_PWD_MASK[IMask][i])).ToString();
            }
            //'第一次还原密码
            string AValue1="";
            for (int I =1 ; I <= AArray.Count; I++)
            {
                // IValue recovers the encoder's i - 1, that is, the XOR result: a marked token
                // maps through GC_CHAR_MASK2 plus 64, and a plain one through GC_LEGAL_CHAR. XOR
                // with the same mask value then gives the original alphabet index, and the length
                // slot decodes to a character the reordering removes.
                int IValue=-1;
                string AChar = AArray[I - 1];//'字符串索引化
                if (AChar[0] == 1)
                {
                    IValue = GC_CHAR_MASK2.IndexOf(AChar[1]) + 64;
                }
                else
                {
                    IValue = GC_LEGAL_CHAR.IndexOf(AChar[0]);
                }
                AValue1 += GC_LEGAL_CHAR_NEW[IValue ^ sXor[I - 1]].ToString();
            }
            //'字符调序
            
            for (int I= 5;I <= AValue1.Length; I++)
            {
                // Moving upward, each slot from the fourth on takes its right neighbour, shifting
                // the text left over the length slot and undoing the encryption shift; the
                // duplicated last character lies beyond ALength.
                if (I <= AValue1.Length)
                {
                    char C = AValue1[I - 1];
                    AValue1 = AValue1.Remove(I - 2, 1);
                    AValue1 = AValue1.Insert(I - 2, C.ToString());
                }
            }

            // Keeping the first ALength characters drops the time padding.
            return AValue1.Substring(0,ALength);
        }
        //'''-------函数结束 解密新字符串



    }
}
