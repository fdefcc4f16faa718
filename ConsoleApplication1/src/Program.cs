/*
 * Shared application state and helpers: registration and lock flags, the current operator set by
 * Logon, theme colour and icon, authority checks, and wrappers that hand a field table and
 * container to CustomFieldModel.
 */
using System;
using System.Collections;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    static partial class Program
    {
        /// <summary>
        /// 版本："setup" 为注册版
        /// </summary>
        public static string Type = "setup";
        /// <summary>
        /// 本机系列号(首字符为前缀)
        /// </summary>
        public static string ProID = "S" + BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName))).Replace("-", "").Substring(0, 16);
        /// <summary>
        /// 是否已注册
        /// </summary>
        public static bool IsReg;
        /// <summary>
        /// 系统是否锁定
        /// </summary>
        public static bool IsLock;
        /// <summary>
        /// 广告("标题,地址")
        /// </summary>
        public static string[] DVImage;
        /// <summary>
        /// 当前操作员
        /// </summary>
        public static MasterInfo CurrMaster;
        /// <summary>
        /// Theme colour that forms assign to their BackColor in their Load handlers.
        /// </summary>
        public static Color BackColor = Color.FromArgb(105, 152, 36);
        /// <summary>
        /// Read from resources once, when Program's static fields initialise.
        /// </summary>
        public static Icon LogoIco = Properties.Resources.LogoIco;

        /// <summary>
        /// 权限判断：admin 拥有全部权限，其余看 Authority 是否含 ",code,"
        /// </summary>
        public static bool HasAuthority(string code)
        {
            // With nobody logged in there is no authority.
            if (CurrMaster == null) return false;
            // Codes are matched as ",code," inside Authority, so with ",A01,B02," code B02 matches
            // while B0 does not; a first or last code is found only if the string starts and ends
            // with a comma, and a null Authority counts as empty.
            return CurrMaster.Account == "admin" || (CurrMaster.Authority ?? "").IndexOf("," + code + ",") != -1;
        }

        /// <summary>
        /// 读取自定义属性控件的值
        /// </summary>
        public static Hashtable GetCustomHash(DataTable fields, Control box)
        {
            return new CustomFieldModel(fields, box).GetCustomHash();
        }

        /// <summary>
        /// 生成自定义属性控件，row 不为空时填入其值
        /// </summary>
        public static void LoadCustomField(DataTable fields, Control box, DataRow row)
        {
            CustomFieldModel model = new CustomFieldModel(fields, box);
            model.LoadCustomField();
            // Values are assigned only after LoadCustomField has run, and only when a row is
            // given.
            if (row != null) model.AssignCustomField(row);
        }

        /// <summary>
        /// 校验注册码：没有注册密钥，任何注册码都不通过
        /// </summary>
        public static bool GetRegistration(string code)
        {
            return false;
        }
    }
}
