using System.Web;
using System.Web.Mvc;

namespace VelleLio.Base.View
{
    /// <summary>
    /// The answer of an action whose text (JSON written by the caller) goes to the client unchanged.
    /// </summary>
    public class JsonDataResult : ActionResult
    {
        private readonly string data;

        public JsonDataResult(string data)
        {
            this.data = data;
        }

        public override void ExecuteResult(ControllerContext context)
        {
            HttpResponseBase response = context.HttpContext.Response;
            response.ContentType = "application/json";
            response.Charset = "UTF-8";
            if (data != null)
            {
                response.Write(data);
            }
        }
    }
}
