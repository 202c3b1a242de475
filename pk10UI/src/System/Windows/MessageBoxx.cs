namespace System.Windows
{
    /// <summary>
    /// 提示框: an OK box with an icon, owned by the given window or else the window in front.
    /// </summary>
    public static class MessageBoxx
    {
        public static MessageBoxResult Info(string message, Window owner = null)
        {
            return Show(message, "提示", MessageBoxImage.Information, owner);
        }

        public static MessageBoxResult Warning(string message, Window owner = null)
        {
            return Show(message, "警告", MessageBoxImage.Warning, owner);
        }

        public static MessageBoxResult Question(string message, Window owner = null)
        {
            return Show(message, "提示", MessageBoxImage.Question, owner);
        }

        private static MessageBoxResult Show(string message, string caption, MessageBoxImage image, Window owner)
        {
            if (owner == null && Application.Current != null) owner = ControlHelper.GetTopWindow();
            return owner == null
                ? MessageBox.Show(message, caption, MessageBoxButton.OK, image)
                : MessageBox.Show(owner, message, caption, MessageBoxButton.OK, image);
        }
    }
}
