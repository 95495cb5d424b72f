/*
 * Lists the stored webhooks and relays a posted body to each of them. Trigger reads the raw
 * request body, loads the hooks from the caller's Database claim, and posts the body to each hook
 * URL in turn, synchronously, before answering 200. Each delivery outcome is appended as a
 * timestamped entry to a log file: a success, a non-200 status or a caught HTTP failure. The log
 * path comes from a setting, or defaults to hooks.log beside the assembly.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.VELNONIX.API.Business;
using SOLRETOR.VELNONIX.API.Core.Consts;
using SOLRETOR.VELNONIX.API.Core.Entity;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    [Authorize]
    [Route("api/[controller]")]
    [ApiController]
    public class HooksController : ControllerBase
    {
        [HttpGet]
        public ActionResult<IEnumerable<WebHook>> Get()
        {
            var database = new WebHookDatabase(this.Veritabani());

            return database.ToList();
        }

        [HttpPost]
        [Route("Trigger")]
        public ActionResult Trigger()
        {
            // Starts as "{}", but it is replaced by ReadToEnd whenever the copy succeeds, and
            // ReadToEnd gives an empty string for an empty request body.
            string body = "{}";

            using (var requestBodyStream = new MemoryStream())
            {
                // Copies the body into memory by blocking on the async copy. Position must be
                // rewound to 0 afterwards, or the reader would start at the end and read nothing.
                Request.Body.CopyToAsync(requestBodyStream).GetAwaiter().GetResult();
                requestBodyStream.Position = 0;

                using (var reader = new StreamReader(requestBodyStream))
                {
                    body = reader.ReadToEnd();
                }
            }

            var database = new WebHookDatabase(this.Veritabani());

            // Hooks are reloaded on every Trigger call, so a newly stored hook is used on the next
            // request.
            List<WebHook> hooks = database.ToList();

            TriggerWebHooks(hooks, body);

            return Ok();
        }

        private void TriggerWebHooks(List<WebHook> hooks, string body)
        {
            foreach (var hook in hooks)
            {
                var stringContent = new StringContent(body, System.Text.Encoding.UTF8, "application/json");
                // Each hook gets its own content and client, and the using declaration disposes
                // the client at the end of each loop iteration.
                using var client = new System.Net.Http.HttpClient();

                if (!string.IsNullOrWhiteSpace(hook.Token))
                {
                    // The header "Authorization: Token <value>" is sent only when the token is
                    // non-blank; null, empty or whitespace tokens send no header.
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Token", hook.Token);
                }

                // Only HttpRequestException and AggregateException are caught here. Any other
                // exception leaves the loop, and the remaining hooks are not posted.
                try
                {
                    var task = client.PostAsync(hook.Url, stringContent);
                    // Wait blocks the request thread, and a failure inside the task surfaces here
                    // wrapped in an AggregateException.
                    task.Wait();

                    // Only exactly 200 takes the success path. A 201, 204 or 404 is logged with
                    // its code and name, for example "Status Code: (404) NotFound", followed by
                    // the URL, method and body.
                    if (task.Result.StatusCode != System.Net.HttpStatusCode.OK)
                    {
                        string message = "Status Code: (" + (int)task.Result.StatusCode + ") " + task.Result.StatusCode.ToString();
                        message += Environment.NewLine + "\tUrl: " + hook.Url;
                        message += Environment.NewLine + "\tMethod: POST";

                        if (!string.IsNullOrWhiteSpace(hook.Token))
                        {
                            // The token value is masked, so the log records only that one was
                            // sent.
                            message += Environment.NewLine + "\tAuthorization: Token ***";
                        }

                        message += Environment.NewLine + "\tBody: " + body;

                        Log(message);
                    }
                    else
                    {
                        string message = "Başarılı";
                        message += Environment.NewLine + "\tBody: " + body;

                        Log(message);
                    }
                }
                catch (System.Net.Http.HttpRequestException ex)
                {
                    // Covers exceptions thrown directly rather than through the waited task; the
                    // message and one level of inner message are logged.
                    string message = ex.Message;

                    if (ex.InnerException != null)
                    {
                        message += Environment.NewLine + ex.InnerException.Message;
                    }

                    Log(message);
                }
                catch (AggregateException ex)
                {
                    // Appends each wrapped exception's message, one per line after the outer
                    // message, such as a connection failure inside the task.
                    string message = ex.Message;

                    if (ex.InnerExceptions != null)
                    {
                        foreach (var innerException in ex.InnerExceptions)
                        {
                            message += Environment.NewLine + innerException.Message;
                        }
                    }

                    Log(message);
                }
            }
        }

        private void Log(string message)
        {
            string fileName = string.Empty;

            // With no configured name, the log goes to hooks.log in the executing assembly's
            // directory. The code-base URI is unescaped so that encoded characters such as %20
            // become real path characters.
            if (string.IsNullOrEmpty(Settings.WEB_HOOKS_LOG_FILE_NAME))
            {
                string codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
                var uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                string directory = System.IO.Path.GetDirectoryName(path);
                fileName = System.IO.Path.Combine(directory, "hooks.log");
            }
            else
            {
                fileName = Settings.WEB_HOOKS_LOG_FILE_NAME;
            }

            var now = DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
            // AppendAllText creates the file if it is missing. Only the first line of an entry
            // gets the local timestamp; continuation lines start with a tab.
            System.IO.File.AppendAllText(fileName, now + " " + message + Environment.NewLine);
        }
    }
}
