/*
 * Converts between bytes and the text forms the tester shows: two-digit upper-case hex,
 * space-separated hex lists, and ASCII. The array helpers build on the one-byte ones: a hex list
 * is split on single spaces and each piece is parsed on its own, and a byte range is formatted
 * byte by byte and then joined. Ranges are given as an inclusive start and end index, not as a
 * start and a count.
 */
using System;
using System.Linq;
using System.Text;

namespace TcpTester
{
    /// <summary>
    /// バイナリ編集用静的クラス
    /// </summary>
    public static class ByteArrayUtil
    {
        #region "１バイト"
        /// <summary>
        /// バイト配列からHEX文字列を取得します。
        /// </summary>
        /// <param name="bData">取得元配列</param>
        /// <returns>HEX文字列</returns>
        public static string GetHexStrByByteArray(byte bData)
        {
            // X2 pads to two upper-case digits, so 10 gives "0A" and 255 gives "FF".
            return string.Format("{0:X2}", bData); 
        }

        /// <summary>
        /// HEX文字列をバイト配列から１バイト取得します。
        /// </summary>
        /// <param name="sData">HEX文字列</param>
        /// <param name="bData">取得先バイト</param>
        /// <returns>
        /// 	<c>true</c> 成功
        /// 	<c>false</c> HEX文字列の書式が不正
        /// </returns>
        public static bool GetByteByHexStr(string sData, ref byte bData)
        {
            // AllowHexSpecifier takes bare hex digits with no "0x" prefix. On a malformed or
            // out-of-range string such as "1FF", TryParse returns false and sets bData to 0.
            return byte.TryParse(sData, System.Globalization.NumberStyles.AllowHexSpecifier, null, out bData);
        }

        /// <summary>
        /// HEX文字列から１バイト取得します
        /// </summary>
        /// <param name="sData">HEX文字列</param>
        /// <returns>バイト</returns>
        public static byte GetByteByHexStr(string sData)
        {
            byte bRet = 0x00;

            // The parse result is dropped, so any string that does not parse yields 0, the same as
            // a real "00".
            GetByteByHexStr(sData, ref bRet);

            return bRet;
        }
        #endregion

        #region "バイト配列"
        /// <summary>
        /// バイト配列から、HEX文字列を取得します。
        /// </summary>
        /// <param name="bData">取得元配列</param>
        /// <param name="iStartIndex">開始位置</param>
        /// <param name="iEndIndex">終了位置</param>
        /// <param name="sSep">区切り文字</param>
        /// <returns>HEX文字列</returns>
        public static string GetHexStrByByteArray(byte[] bData, int iStartIndex, int iEndIndex, string sSep)
        {
            // The end index is inclusive: start 2 and end 4 make three entries. When end is one
            // less than start, the result is an empty string.
            string[] sData = new string[iEndIndex - iStartIndex + 1];   //初期化
            for (int i = iStartIndex; i <= iEndIndex; i++)
            {
                // For example, bytes 0x41 and 0x0A with separator " " become "41 0A".
                sData[i - iStartIndex] = GetHexStrByByteArray(bData[i]);
            }
            return string.Join(sSep, sData);    //区切り文字列を使用して、配列を連結します。
        }

        /// <summary>
        /// バイト配列から、HEX文字列を取得します。
        /// </summary>
        /// <param name="bData">取得元配列</param>
        /// <param name="iStartIndex">開始位置</param>
        /// <param name="iEndIndex">終了位置</param>
        /// <returns>HEX文字列</returns>
        public static string GetHexStrByByteArray(byte[] bData, int iStartIndex, int iEndIndex)
        {
            // A single space is the separator that GetByteArrayByHexStr splits on, so the output
            // of this overload parses back to the same bytes.
            return GetHexStrByByteArray(bData, iStartIndex, iEndIndex, " ");
        }

        /// <summary>
        /// HEX文字列からバイト配列を取得します
        /// </summary>
        /// <param name="sData">HEX文字列</param>
        /// <returns>バイト配列</returns>
        public static byte[] GetByteArrayByHexStr(string sData)
        {
            // Splits on single spaces only. Two spaces in a row produce an empty piece, which
            // parses to a 0 byte, and an empty input yields one 0 byte.
            String[] astrTemp = sData.Split(' ');
            byte[] avntRet;
            avntRet = new byte[astrTemp.Length];
            for (int i = 0; i < astrTemp.Length; i++)
            {
                avntRet[i] = GetByteByHexStr(astrTemp[i]);
            }
            return avntRet;
        }
        #endregion

        #region "Ascii文字配列"
        /// <summary>
        /// バイト配列から、ASCII文字列を取得します。
        /// </summary>
        /// <param name="bData">取得元配列</param>
        /// <returns>ASCII文字列</returns>
        public static string GetAsciiStrByByteArray(byte[] bData)
        {
            // A null array gives an empty string instead of an exception.
            if (bData == null)
            {
                return "";
            }
            else
            {
                // Encoding.ASCII decodes each byte above 0x7F as "?".
                return Encoding.ASCII.GetString(bData);
            }
        }

        /// <summary>
        /// バイト配列から、ASCII文字列を取得します。
        /// </summary>
        /// <param name="bData">取得元配列</param>
        /// <param name="iStartIndex">開始位置</param>
        /// <param name="iEndIndex">終了位置</param>
        /// <returns>ASCII文字列</returns>
        public static string GetAsciiStrByByteArray(byte[] bData, int iStartIndex, int iEndIndex)
        {
            if (bData == null)
            {
                return "";
            }
            else
            {
                // The count is end minus start plus one, so start 0 and end 2 decode three bytes.
                return Encoding.ASCII.GetString(bData, iStartIndex, iEndIndex-iStartIndex+1);
            }

             
        }
        public static byte[] GetByteArrayByAsciiStr(string data)
        {
            // Characters outside ASCII are encoded as "?" (0x3F).
            return Encoding.ASCII.GetBytes(data);
        }
        #endregion
    }
}
