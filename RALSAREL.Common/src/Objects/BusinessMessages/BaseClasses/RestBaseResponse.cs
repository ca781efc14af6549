/*
 * Abstract response base: a success flag, false until set, and an error message initialized to
 * empty; EmptyResponse adds nothing.
 */
namespace RALSAREL.Common.Objects.BusinessMessages.BaseClasses
{
    public abstract class RestBaseResponse
    {
        public bool IsResponseSuccess { get; set; }

        public string ErrorMessage { get; set; } = "";
    }

    /// <summary>
    /// RestRepository.Create`` yapıları için kullanılır/kullanılabilir.
    /// </summary>
    public class EmptyResponse:RestBaseResponse
    {
    }
}
