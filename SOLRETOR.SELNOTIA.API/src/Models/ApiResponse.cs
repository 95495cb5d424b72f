/*
 * Uniform response envelope holding a success flag, an error code and a message list, built
 * through static factories. The generic subclass adds a typed Data payload.
 */
namespace SOLRETOR.SELNOTIA.API.Models;

public class ApiResponse
{
    public bool Success { get; set; }

    public int ErrorCode { get; set; }

    public List<string> Messages { get; set; } = new();

    public static ApiResponse Ok()
    {
        return new ApiResponse
        {
            Success = true,
        };
    }

    /// <summary>
    /// Wraps the single message in a new list. A successful response therefore has an empty
    /// Messages list, and an error response has exactly one message.
    /// </summary>
    public static ApiResponse Error(int errorCode, string message)
    {
        return new ApiResponse
        {
            Success = false,
            ErrorCode = errorCode,
            Messages = new List<string>
            {
                message,
            },
        };
    }
}

public class ApiResponse<T> : ApiResponse
{
    public T Data { get; set; }

    /// <summary>
    /// This is an overload, not a replacement: ApiResponse&lt;T&gt;.Ok() with no argument still
    /// resolves to the base method and returns a plain ApiResponse.
    /// </summary>
    public static ApiResponse<T> Ok(T data)
    {
        return new ApiResponse<T>
        {
            Success = true,
            Data = data,
        };
    }
}
