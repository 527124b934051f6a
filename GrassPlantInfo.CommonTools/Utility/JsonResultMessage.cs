/*
 * Two result wrappers for JSON answers that differ only in Code: -1 marks failure and 1 marks
 * success, and Msg carries a payload of any type.
 */
namespace GrassPlantInfo.Utility
{
    /// <summary>
    /// 失败结果（Code -1 与提示）
    /// </summary>
    public class ErrorResult<T>
    {
        public ErrorResult(T msg) { Code = -1; Msg = msg; }
        public int Code { get; set; }
        public T Msg { get; set; }
    }

    /// <summary>
    /// 成功结果（Code 1 与提示）
    /// </summary>
    public class SuccessResult<T>
    {
        public SuccessResult(T msg) { Code = 1; Msg = msg; }
        public int Code { get; set; }
        public T Msg { get; set; }
    }
}
