/*
 * Reads one card in a fixed order (open the port, check the SAM module, find, select, read) and
 * stops at the first non-zero status, turning it into a Returnbody through Fail. On success it
 * cuts the UTF-16 text into fixed-width fields, expands the photo to a bitmap, and returns
 * everything Base64-encoded in a Returnbody2.
 */
using System;
using System.Text;

namespace readcardback
{
    /// <summary>
    /// 读二代身份证：打开端口、检测SAM、找卡、选卡、读卡、解码照片，返回Returnbody2或Returnbody
    /// </summary>
    public class ReadCard
    {
        public static object Read(int iPort)
        {
            int ret = SDTAPI.SDT_OpenPort(iPort);
            if (ret != 0)
            {
                return Fail(ret, "打开端口失败");
            }
            // The finally block closes the port on every return after a successful open, but an
            // open failure returns before reaching it.
            try
            {
                // The same manaInfo buffer is filled by the find step and then passed to the
                // select step.
                byte[] manaInfo = new byte[8];
                ret = SDTAPI.SDT_GetSAMStatus(iPort, 0);
                if (ret != 0)
                {
                    return Fail(ret, "检测SAM模块失败");
                }
                ret = SDTAPI.SDT_StartFindIDCard(iPort, manaInfo, 0);
                if (ret != 0)
                {
                    return Fail(ret, "找卡失败");
                }
                ret = SDTAPI.SDT_SelectIDCard(iPort, manaInfo, 0);
                if (ret != 0)
                {
                    return Fail(ret, "选卡失败");
                }
                // 256 text bytes decode to 128 UTF-16 characters, enough for the field offsets
                // below, which end at character 110.
                byte[] text = new byte[256], photo = new byte[1024], fingerprint = new byte[1024];
                uint textLen = 0, photoLen = 0, fingerprintLen = 0;
                ret = SDTAPI.SDT_ReadBaseFPMsg(iPort, text, ref textLen, photo, ref photoLen, fingerprint, ref fingerprintLen, 0);
                if (ret != 0)
                {
                    return Fail(ret, "读卡失败");
                }
                // The decoded photo goes into this fixed-size buffer, and its Base64 string
                // becomes pic.
                byte[] bmp = new byte[38862];
                SDTAPI.unpack(photo, bmp, 0);

                //文字信息为UTF-16LE，按身份证的字段位置取出
                string s = Encoding.Unicode.GetString(text);
                Personinfo person = new Personinfo();
                // The field widths are 15, 1, 2, 8, 35, 18, 15, 8 and 8 characters, so each offset
                // is the sum of the widths before it; for example doc_no starts at 15+1+2+8+35 =
                // 61.
                person.ch_name = s.Substring(0, 15).Trim();
                person.sex = s.Substring(15, 1).Trim();
                person.nation = s.Substring(16, 2).Trim();
                person.birthday = s.Substring(18, 8).Trim();
                person.address = s.Substring(26, 35).Trim();
                person.doc_no = s.Substring(61, 18).Trim();
                person.issuing_authority = s.Substring(79, 15).Trim();
                person.issuing_date = s.Substring(94, 8).Trim();
                person.expire = s.Substring(102, 8).Trim();
                person.pic = Convert.ToBase64String(bmp);
                return new Returnbody2 { error_code = 0, error_msg = "", doc_info = person };
            }
            finally
            {
                SDTAPI.SDT_ClosePort(iPort);
            }
        }

        /// <summary>
        /// The SDK status becomes error_code, and doc_info is an empty string rather than a person.
        /// </summary>
        private static Returnbody Fail(int ret, string msg)
        {
            return new Returnbody { error_code = ret, error_msg = msg, doc_info = "" };
        }
    }
}
