/*
 * Holds shared constants and one static switch. The icon codes in enumIconType are plain integers,
 * and CommonControl.MessageType.Error has the same value as enumIconType.error.
 */
using System;

namespace Selnovia.Common
{
    public static class CommonEnum
    {
        /// <summary>
        /// 是否为注册服务端
        /// </summary>
        public static bool isCheckRegClient = false;
    }

    /// <summary>
    /// 消息图标:0 ok;1 warning;2 error
    /// </summary>
    public static class enumIconType
    {
        public const int ok = 0;
        public const int warning = 1;
        public const int error = 2;
    }

    public static class CommonControl
    {
        public static class MessageType
        {
            public const int Error = 2;
        }
    }
}
