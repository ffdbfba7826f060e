/*
 * Converts byte and char buffers to strings, byte arrays or spaced hex text, one element per
 * character with no text encoding. Each method returns an empty result ("", 1 or null) when the
 * buffer's first element is zero or len is not positive. The first element is read before len is
 * checked, so the buffer must not be empty.
 */
using System;

namespace readcardback
{
    public class CommonFunction
    {
        /// <summary>
        /// Stops at the first zero byte, so {0x41, 0x42, 0, 0x43} with len 4 gives "AB". Each byte
        /// becomes the char with the same code.
        /// </summary>
        public String toString(byte[] src, int len)
        {
            string rv = "";
            if (src[0] == 0)//如果没有人脸，长度应该为0
            {
                return "";
            }
            if (len <= 0)
            {
                return "";
            }
            else
            {
                for (int i = 0; i < len; i++)
                {
                    if (src[i] == 0)
                    {
                        break;
                    }
                    rv += (Char)src[i];
                }
                return rv;
            }
        }

        public String toString(char[] src, int len)
        {
            string rv = "";
            if (src[0] == 0)//如果没有人脸，长度应该为0
            {
                return "";
            }
            if (len <= 0)
            {
                return "";
            }
            else
            {
                for (int i = 0; i < len; i++)
                {
                    if (src[i] == 0)
                    {
                        break;
                    }
                    rv += src[i];
                }
                return rv;
            }
        }

        /// <summary>
        /// Returns 0 after copying len elements and 1 when nothing is copied. Unlike toString,
        /// zeros are copied too, and each char keeps only its low 8 bits. src and dest must each
        /// hold at least len elements.
        /// </summary>
        public int toByte(char[] src, byte[] dest, int len)
        {
            //如果没有人脸，长度应该为0
            if (src[0] == 0)
            {
                return 1;
            }
            if (len <= 0)
            {
                return 1;
            }
            else
            {
                for (int i = 0; i < len; i++)
                {
                    dest[i] = (byte)src[i];
                }
                return 0;
            }
        }

        public byte[] toByte(string src,int len)
        {
            //如果没有人脸，长度应该为0
            byte[] tmp = new byte[len];
            if (src[0] == 0)
            {
                return null;
            }
            if (len <= 0)
            {
                return null;
            }
            else
            {
                // src must be at least len characters long, and each char is cut to its low 8
                // bits.
                for (int i = 0; i < len; i++)
                {
                    tmp[i] = (byte)src[i];
                }
                return tmp;
            }
        }

        public string byteToHex(byte[] src, int len)
        {
            string rv = "";
            //如果没有人脸，长度应该为0
            if (src[0] == 0)
            {
                return "";
            }
            if (len <= 0)
            {
                return "";
            }
            else
            {
                for (int i = 0; i < len; i++)
                {
                    // x1 adds no padding, so 0x05 becomes "5" and 0xAB becomes "AB", each followed
                    // by a space.
                    rv = rv + String.Format("{0:x1}", src[i]).ToUpper() + " ";
                }
                return rv;
            }
        }

        public string byteToHexAdd(byte[] src, int len)
        {
            string rv = "";
            //如果没有人脸，长度应该为0
            if (src[0] == 0)
            {
                return "";
            }
            if (len <= 0)
            {
                return "";
            }
            else
            {
                for (int i = 0; i < len; i++)
                {
                    // x2 pads to two digits, so {0x05, 0xAB} gives "05 AB " with a trailing space.
                    rv = rv + String.Format("{0:x2}", src[i]).ToUpper() + " ";
                }
                return rv;
            }
        }
    }
}
