namespace Com.Obvivio.OutpatientEMR.Apply.Properties
{
    /// <summary>
    /// The images the forms name, read from Properties/Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static readonly System.Resources.ResourceManager resourceMan = new System.Resources.ResourceManager("Com.Obvivio.OutpatientEMR.Apply.Properties.Resources", typeof(Resources).Assembly);

        private static System.Drawing.Bitmap Get(string name)
        {
            return (System.Drawing.Bitmap)resourceMan.GetObject(name);
        }

        internal static System.Drawing.Bitmap 存储 { get { return Get("存储"); } }
        internal static System.Drawing.Bitmap 刷新 { get { return Get("刷新"); } }
        internal static System.Drawing.Bitmap 删除 { get { return Get("删除"); } }
        internal static System.Drawing.Bitmap 打印 { get { return Get("打印"); } }
        internal static System.Drawing.Bitmap 确定 { get { return Get("确定"); } }
        internal static System.Drawing.Bitmap 查询 { get { return Get("查询"); } }
        internal static System.Drawing.Bitmap 退出 { get { return Get("退出"); } }
        internal static System.Drawing.Bitmap 取消 { get { return Get("取消"); } }
        internal static System.Drawing.Bitmap 作废 { get { return Get("作废"); } }
        internal static System.Drawing.Bitmap slash { get { return Get("slash"); } }
    }
}
