/*
 * Defines four transfer outcomes, Success 0, Fail 1, Error 2 and timeOut 3, each reachable under
 * several alias names.
 */
namespace Pelbevio.eTax.Common.Http4J
{
    /// <summary>
    /// 传输结果标志。调用方以多种写法读同一结果，这里每种写法都是所指结果的别名。
    /// </summary>
    public enum EnumJFlag
    {
        /// <summary>成功：服务端正常返回</summary>
        Success = 0,
        /// <summary>
        /// Aliases share the underlying value, so Enum.ToString on a Success value may return any
        /// of these names rather than Success.
        /// </summary>
        SUCCESS = Success, success = Success, Sucess = Success, Successful = Success, Successed = Success, Succeed = Success,
        成功 = Success, 正常返回 = Success, Ok = Success, OK = Success, JOk = Success, Right = Success, Pass = Success,
        Jpass = Success, Normal = Success, Yes = Success, True = Success, NetSuccess = Success, exec_success = Success,

        /// <summary>失败：服务端应答了，但业务未通过</summary>
        Fail = 1,
        FAIL = Fail, fail = Fail, Failed = Fail, 失败 = Fail, 返回失败 = Fail, False = Fail, FALSE = Fail, exec_fail = Fail,
        /// <summary>
        /// INFO is an alias of Fail, so comparing it with Fail is true.
        /// </summary>
        INFO = Fail,

        /// <summary>错误：连接或处理出错</summary>
        Error = 2,
        Err = Error, ERROR = Error, JError = Error, SystemError = Error, Exception = Error,

        /// <summary>超时</summary>
        timeOut = 3
    }
}
