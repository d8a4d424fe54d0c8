namespace RTKSP.Domain.Models
{
    /// <summary>
    /// Reply envelope holding one value.
    /// </summary>
    public class ApiResponse<T>
    {
        public T Data { get; set; }

        public ApiResponse(T data)
        {
            Data = data;
        }
    }
}
