/*
 * Declares delegate types for callbacks. Each fixes only a signature, carrying values such as a
 * name with an id, a grid row with its cell event, a DataSet, a Form, TalonInfo items, or a
 * MemberInfo with a Hashtable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 添加类别回调
    /// </summary>
    /// <param name="s">传回类别名称</param>
    public delegate void ClassFormClosedHandler(string s);
    /// <summary>
    /// Carries a display name together with an integer id.
    /// </summary>
    public delegate void ComboboxHandler(string name,int id);
    /// <summary>
    /// 添加基础类型回调
    /// </summary>
    /// <param name="s"></param>
    public delegate void CustomFieldFormClosedHandler(string s);
    /// <summary>
    /// 作废商品 GridViewMenu
    /// </summary>
    /// <param name="row"></param>
    public delegate void DataGridViewHandler(DataGridViewRow row, DataGridViewCellEventArgs e);
    public delegate void DataInputErrHandler(string msg);
    /// <summary>
    /// Reports an outcome as an integer flag.
    /// </summary>
    public delegate void DataInputHandler(int flag);
    public delegate void ExportHandler();
    public delegate void FormHandler(DataSet ds);
    public delegate void FormHandlerShow(Form frm);
    public delegate void FormMessageHandler(string str);
    /// <summary>
    /// The IDs and the type both travel as strings, so several IDs must be packed into one string.
    /// </summary>
    public delegate void GoodsChoiceHandler(string GoodsIDs, string Type);
    public delegate void GoodsClassHandler();
    public delegate void GoodsHandler();
    public delegate void TalonHandler(TalonInfo talon);
    /// <summary>
    /// Passes a whole list of TalonInfo in one call, where TalonHandler passes one.
    /// </summary>
    public delegate void TalonListHandler(List<TalonInfo> listtalon);
    /// <summary>
    /// 注册快捷键用
    /// </summary>
    /// <param name="hotKeyID"></param>
    public delegate void HotKeyHandler(string hotKeyID);
    /// <summary>
    /// 设置界面变动的事件
    /// </summary>
    public delegate void InputBoxHandler(string str, bool boo);
    /// <summary>
    /// Pairs a MemberInfo with an untyped Hashtable whose keys and values the signature does not
    /// fix.
    /// </summary>
    public delegate void MemberHandler(MemberInfo member, System.Collections.Hashtable hashtable);
    public delegate void SystemSetupFaceChangedHandler();
    public delegate void ListItemHandler(object listItem);
}
