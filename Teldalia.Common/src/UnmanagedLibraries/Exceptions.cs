using System;

namespace Teldalia.Common.UnmanagedLibraries
{
    /// <summary>
    /// 文件访问异常 只有以下avi文件访问异常时，才会用到
    /// 1.指定文件不存在。
    /// 2.无文件读取权限。
    /// </summary>
    [Serializable]
    public class FileOpenException : Exception
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public FileOpenException()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">异常信息描述</param>
        public FileOpenException(string message) : base(message)
        { }
    }

    /// <summary>
    /// AVI文件没有头列表异常
    /// </summary>
    [Serializable]
    public class AVINoHeaderListException : Exception
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public AVINoHeaderListException()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">异常信息描述</param>
        public AVINoHeaderListException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// 写AVIINDEX异常
    /// </summary>
    [Serializable]
    public class FileWriteIndexException : Exception
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public FileWriteIndexException()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">异常信息描述</param>
        public FileWriteIndexException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// 文件关闭异常
    /// </summary>
    [Serializable]
    public class FileCloseException : Exception
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public FileCloseException()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">异常信息描述</param>
        public FileCloseException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// 内存分配失败异常
    /// </summary>
    [Serializable]
    public class FileMallocException : Exception
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public FileMallocException()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">异常信息描述</param>
        public FileMallocException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// AVI文件没有movi列表异常
    /// </summary>
    [Serializable]
    public class AVINoMoviListException : Exception
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public AVINoMoviListException()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">异常信息描述</param>
        public AVINoMoviListException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// 数据异常类，无视频文件数据。
    /// </summary>
    [Serializable]
    public class AVINoVideoDataException : Exception
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public AVINoVideoDataException()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">异常信息描述</param>
        public AVINoVideoDataException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// 视频数据无索引数据类
    /// </summary>
    [Serializable]
    public class AVINoIndexException : Exception
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public AVINoIndexException()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">异常信息描述</param>
        public AVINoIndexException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// 文件访问权限异常，如果程序读取文件的方式与文件权限冲突时，产生异常。
    /// </summary>
    [Serializable]
    public class FilePermissionException : Exception
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public FilePermissionException()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">异常信息描述</param>
        public FilePermissionException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// 文件读取异常
    /// </summary>
    [Serializable]
    public class FileReadException : Exception
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public FileReadException()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">异常信息描述</param>
        public FileReadException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// 文件不存在异常
    /// </summary>
    [Serializable]
    public class FileNotExistException : Exception
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public FileNotExistException()
        { }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="message">异常信息描述</param>
        public FileNotExistException(string message)
            : base(message)
        { }
    }
}
