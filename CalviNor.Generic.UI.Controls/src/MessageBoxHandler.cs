/*
 * Shows modal Windows Forms message boxes with one OK button and an error, warning or information
 * icon. Every public method ends in one private helper that differs only by the icon it is given.
 * The error and warning overloads that take an exception first write to a Common.Logging logger
 * and then show the same box. No state is kept between calls.
 */
using System;
using System.Windows.Forms;
using Common.Logging;

namespace CalviNor.Generic.UI.Controls
{
    public static class MessageBoxHandler
    {
        #region 公有方法

        /// <summary>
        /// 错误信息提示
        /// </summary>
        /// <param name="message">显示内容</param>
        /// <param name="caption">标题</param>
        public static void ShowErrorMessage(string message, string caption)
        {
            showMessageBoxMessage(message, caption, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 显示错误信息。
        /// </summary>
        /// <param name="message">显示内容</param>
        /// <param name="caption">标题</param>
        /// <param name="ex">捕获到的异常</param>
        public static void ShowErrorMessage(string message, string caption, Exception ex)
        {
            // The logger for this type is looked up on each call rather than held in a field.
            var logger = LogManager.GetLogger(typeof(MessageBoxHandler));
            // A non-null exception logs text like "Save failed-Access denied" together with the
            // exception object. A null exception logs the message alone. In both cases the dialog
            // shows only the message, never the exception text.
            if (ex != null)
                logger.Error(string.Format("{0}-{1}", message, ex.Message), ex);
            else
                logger.Error(message);
            // Logging comes first because the dialog blocks until the user dismisses it.
            showMessageBoxMessage(message, caption, MessageBoxIcon.Error);
        }

        private static void showMessageBoxMessage(string message, string caption, MessageBoxIcon icon)
        {
            // No owner window is passed, and the call blocks the calling thread until OK is
            // clicked.
            System.Windows.Forms.MessageBox
                  .Show(message,
                        caption,
                        MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// 警告信息提示
        /// </summary>
        /// <param name="message">显示内容</param>
        /// <param name="caption">标题</param>
        public static void ShowWarningMessage(string message, string caption)
        {
            showMessageBoxMessage(message, caption, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示警告信息
        /// </summary>
        /// <param name="message">显示内容</param>
        /// <param name="caption">标题</param>
        /// <param name="ex">捕获到的异常</param>
        public static void ShowWarningMessage(string message, string caption, Exception ex)
        {
            // This mirrors the error overload, but at warning level and with a warning icon.
            var logger = LogManager.GetLogger(typeof(MessageBoxHandler));
            if (ex != null)
                logger.Warn(string.Format("{0}-{1}", message, ex.Message), ex);
            else
                logger.Warn(message);
            showMessageBoxMessage(message, caption, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// 一般信息提示 
        /// </summary>
        /// <param name="message">显示内容</param>
        /// <param name="caption">标题</param>
        public static void ShowInfoMessage(string message, string caption)
        {
            showMessageBoxMessage(message, caption, MessageBoxIcon.Information);
        }

        #endregion

    }
}
