using System.Runtime.InteropServices;
namespace readcardback
{
    /// <summary>
    /// Imports without a CallingConvention use the platform default, which is stdcall on 32-bit
    /// Windows. Only unpack is declared Cdecl, and a mismatch corrupts the stack on x86.
    /// </summary>
    class SDTAPI
    {
        /// <summary>
        /// No byte[] parameter in this class comes with a size, so the caller must allocate each
        /// buffer large enough before the call. byte[] is blittable, so the array is pinned and
        /// native writes land in it directly. The ref uint lengths are passed in and read back.
        /// </summary>
        [DllImport("sdtapi.dll", EntryPoint = "SDT_OpenPort")]
        public static extern int SDT_OpenPort(
             int iPort//端口号 当取USB端口时，iPort=1001-1016  串口时，iPort为1-16
        );

        //==========================================================================//
        //功     能：检测SAM模块是否存在，模块号是否正确
        //入口参数：iPort       端口号           0-USB口或自动搜索串口，1－16-表示串口1-16,1001-1016表示USB1-16
        //          iIfOpen     是否开启端口     1―是 0-否(就是端口已开启为1不需要在开启)
        //返回值码：=0          表示读成功, !0  读失败
        //==========================================================================//
        [DllImport("sdtapi.dll", EntryPoint = "SDT_GetSAMStatus")]
        public static extern int SDT_GetSAMStatus(
            int iPort,
            /*端口号*/ int iIfOpen/*是否开启端口*/);


        /// <summary>
        /// 从Sam中获取,ID
        /// </summary>
        /// <param name="iPort">端口号</param>
        /// <param name="pcSAMID">存放8位ASCII码形式的SAM卡号</param>
        /// <param name="iIfOpen">是否开启端口 1―是 0-否</param>
        /// <returns>=0 表示成功 !0 失败</returns>
        [DllImport("sdtapi.dll", EntryPoint = "SDT_GetSAMIDToStr")]
        public static extern int SDT_GetSAMIDToStr(
            int iPort,
            [Out()] byte[] pcSAMID,
            int iIfOpen);
        /// <summary>
        /// Takes only the port number. The other imports take iIfOpen, and with 1 they open the
        /// port themselves.
        /// </summary>
        [DllImport("sdtapi.dll", EntryPoint = "SDT_ClosePort")]
        public static extern int SDT_ClosePort(int iPort);

        //==========================================================================//
        // 功     能：对一个未被选择的卡发命令
        // 参     数：
        //           iPort端口号  pucManaInfo卡片管理信息
        // 返回值码：=0          表示成功 !0 失败
        //==========================================================================//
        [DllImport("sdtapi.dll", EntryPoint = "SDT_StartFindIDCard")]


        public static extern int SDT_StartFindIDCard(
            int iPort,/*端口号*/
            [Out()] byte[] pucManaInfo,/*保存卡的管理信息*/
            int iIfOpen/*是否开启端口*/

            );

        /*
        ==========================================================================//
	功     能：对一个未被选择的标签卡
	入口参数：iPort		端口号 			0-USB口或自动搜索串口，1－16-表示串口1-16,1001-1016表示USB1-16
		              iIfOpen	是否开启端口		1―是, 0-否
	返回值码：=0 			表示读成功 !0 读失败
	说    明：如果同时有多张卡在工作区，每次所选择的是相对固定的一张，但生产商并没有公布按照什么方法来选择。
*/

        [DllImport("sdtapi.dll", EntryPoint = "SDT_SelectIDCard")]
        public static extern int SDT_SelectIDCard(
        int iPort,			//端口号
        [Out()] byte[] pucManaInfo,	//卡片管理信息：8字节的变量空间
        int iIfOpen

            );

        /*
         * 
         * //==========================================================================//
	功     能：读身份证数据，有指纹信息
	入口参数：iPort		端口号 			0-USB口或自动搜索串口，1－16-表示串口1-16,1001-1016表示USB1-16
		              iIfOpen	是否开启端口		1―是, 0-否
	返回值码：=0 			表示读成功 !0 读失败
	说    明：读出文字和照片信息及指纹信息。
*/
        [DllImport("sdtapi.dll", EntryPoint = "SDT_ReadBaseFPMsg")]
        public static extern int SDT_ReadBaseFPMsg(
            int iPort,			//端口号
            [Out()] byte[] pucCHMsg,	//文字信息最大长度30 Bytes	供卡内信息解析成GB2312文本用，通过解析函数GetBmp进行解析
            ref uint puiCHMsgLen, //文字信息长度				供卡内信息解析成GB2312文本用，通过解析函数GetBmp进行解析
            [Out()] byte[] pucPHMsg, //图片信息最大长度1024 Bytes 供卡内信息解析成wlt照片格式，通过解析函数GetBmp进行解析
            ref uint puiPHMsgLen,	//图片信息长度				供卡内信息解析成wlt照片格式，通过解析函数GetBmp进行解析
            [Out()] byte[] pucFPMsg,		//指纹信息最大长度1024 Bytes 
            ref uint puiFPMsgLen,	//指纹信息长度
            int iIfOpen			//是否开启端口
            );


        /*
         * 
        ==========================================================================//
	功     能 ：设置射频的最大字节数
	入口参数：iPort	端口号	USB口设备号0~15或串口1~16	
		              ucByte 	
			CPU卡――16
	                  	Type A卡――26
			Type B卡――200
		              iIfOpen	是否开启端口		1―是, 0-否
	返回值码：=0 			表示成功 !0 失败
	//==========================================================================//
	*/
        [DllImport("sdtapi.dll", EntryPoint = "SDT_SetMaxRFByte")]
        public static extern int SDT_SetMaxRFByte(
            int iPort,			//端口号
             byte ucByte,	//
            int iIfOpen			//是否开启端口
            );


        //'调用DLL_File.dll的unpack方法解密二代证数据包
        [DllImport("DLL_File.dll", EntryPoint = "unpack", CallingConvention = CallingConvention.Cdecl)]
        public static extern int unpack(byte[] src, //被解密是二代证数据包
        byte[] dst,//解密后的二代是数据包
       int bmpsave);//保存照片预览


    }
}
