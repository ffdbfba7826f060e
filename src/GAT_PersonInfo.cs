/*
 * Defines a record for exchanging identity document data with native code. It holds eight 32-bit
 * counts followed by fixed-size inline byte buffers, laid out in declaration order. Only the
 * constructor gives buffers of the declared sizes; a default instance has null arrays. Nothing
 * here turns the bytes into text.
 */
using System.Runtime.InteropServices;

namespace readcardback
{
    /// <summary>
    /// 公安部规定的基本结构体
    /// 参考资料 公安部二代身份证读取通用函数
    /// </summary>
    public struct GAT_PersonInfo
    {

         /// <summary>
         /// Each count is marshaled as a 4-byte integer, so the eight counts fill the first 32
         /// bytes.
         /// </summary>
         [MarshalAs(UnmanagedType.I4)]
         public int iDocTypeLen;

         [MarshalAs(UnmanagedType.I4)]
         public int iDocNoLen;

         [MarshalAs(UnmanagedType.I4)]
         public int iChnNameLen;

         [MarshalAs(UnmanagedType.I4)]
         public int iEngNameLen;

         [MarshalAs(UnmanagedType.I4)]
         public int pDateLen;

         [MarshalAs(UnmanagedType.I4)]
         public int pSexLen;

         [MarshalAs(UnmanagedType.I4)]
         public int pExpireLen;
         [MarshalAs(UnmanagedType.I4)]
         public int iPicLen;
        
         /// <summary>
         /// ByValArray embeds each buffer inline with exactly SizeConst bytes, for
         /// 4+16+64+64+16+2+32+81920 = 82118 bytes in total.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
         public byte[] pDocType;
         //此短语内存在证件类型

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
         public byte[] pDocNo;
         //此短语内存在证件号码

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
         public byte[] pChnName;
         //此短语内存在中文名
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
         public byte[] pEngName;


         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
         public byte[] pDate;

         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
         public byte[] pSex;
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
         public byte[] pExpire;
        
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 81920)]
         public byte[] pPic;

        //构造方法
        public GAT_PersonInfo(int i)
         {
             // The argument i is never read; it only gives callers a way to run this initializer.
             iDocTypeLen = 0;
             iDocNoLen   = 0;
             iChnNameLen = 0;
             iEngNameLen = 0;
             pDateLen    = 0;
             pSexLen     = 0;
             pExpireLen  = 0;
             iPicLen     = 0;
             // Each buffer length equals its SizeConst, so the managed arrays match the marshaled
             // layout.
             pDocType    = new byte[4];
             pDocNo       = new byte[16];
             pChnName     = new byte[64];
             pEngName     = new byte[64];
             pDate        = new byte[16];
             pSex         = new byte[2];
             pExpire     = new byte[32];
             pPic         = new byte[81920];
    
         }
    }
}
