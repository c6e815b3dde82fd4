using LoggerdotNET;
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;

/// <summary>
/// Answers exactly one local HTTP request, then stops listening.
/// </summary>
public sealed class ResponseServer
{
    private HttpListener httpListener;

    public ResponseServer(string url)
    {
        httpListener = new HttpListener();
        httpListener.Prefixes.Add(url);
    }

    public void Stop()
    {
        httpListener.Stop();
    }

    public void Start()
    {
        try
        {
            // Start errors inside the task are not seen by this catch; the catch only covers
            // scheduling the task.
            Task.Run(async () =>
            {
                httpListener.Start();

                HttpListenerContext ctx = await httpListener.GetContextAsync();

                if (ctx != null)
                {
                    StartProcessRequest(ctx);
                }
            }
            );
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    private void StartProcessRequest(HttpListenerContext context)
    {
        try
        {
            // The path without its leading slash is passed on; a path of "/" leaves an empty
            // string.
            StatusReporter.yj(context.Request.Url.AbsolutePath.Remove(0, 1));
            HttpListenerResponse res = context.Response;

            var returnResponse = Messages.GetText();
            byte[] buffer = Encoding.UTF8.GetBytes(returnResponse);
            res.ContentLength64 = buffer.Length;
            using (var outputStream = res.OutputStream)
            {
                outputStream.Write(buffer, 0, buffer.Length);
            }

            CommandRunner.aup();
            // Stopping after the first reply means Start must be called again to serve another
            // request.
            Stop();
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }
}
