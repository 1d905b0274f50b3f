// Stand-in for the company's server (which cannot be had here): it serves the .aspx pages the app asks
// for as plain HTML made from the request itself (the page's name and the query values it received),
// and answers the app service's SubmitAttachment as SOAP 1.1 at /AppService.svc, storing the file.
// Usage: dotnet run --project stubs/AppServer [port]   (default 5080, on 127.0.0.1)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

public static class AppServer
{
	public const int DefaultPort = 5080;

	/// <summary>Where the attachments are stored: a folder for each attachment id, holding the file by its name.</summary>
	public static readonly string AttachmentFolder = Path.Combine(AppContext.BaseDirectory, "attachments");

	static readonly XNamespace service = "http://tempuri.org/", soap = "http://schemas.xmlsoap.org/soap/envelope/";

	public static void Main(string[] args) => Create(args.Length > 0 ? int.Parse(args[0]) : DefaultPort).Run();

	public static WebApplication Create(int port)
	{
		var builder = WebApplication.CreateSlimBuilder();
		builder.WebHost.UseUrls("http://127.0.0.1:" + port);
		var app = builder.Build();
		app.MapGet("/{**path}", (HttpRequest request) => request.Path.Value.EndsWith(".aspx") ? Results.Content(Page(request), "text/html; charset=utf-8") : Results.NotFound());
		app.MapPost("/AppService.svc", async (HttpRequest request) => request.Headers["SOAPAction"] == "\"http://tempuri.org/IAppService/SubmitAttachment\""
			? Results.Content(SubmitAttachment((await XDocument.LoadAsync(request.Body, LoadOptions.None, default)).Descendants(service + "SubmitAttachment").Single()), "text/xml; charset=utf-8")
			: Results.NotFound());
		return app;
	}

	/// <summary>Stores the attachment of form pri_Id; false when there is no form or the data is not base64.</summary>
	static string SubmitAttachment(XElement call)
	{
		bool stored = false;
		try {
			var data = Convert.FromBase64String((string)call.Element(service + "base64FileString"));
			if ((string)call.Element(service + "pri_Id") != "") {
				var folder = Directory.CreateDirectory(Path.Combine(AttachmentFolder, (string)call.Element(service + "attachmentId"))).FullName;
				File.WriteAllBytes(Path.Combine(folder, (string)call.Element(service + "attachmentName")), data);
				stored = true;
			}
		} catch (FormatException) {
		}
		return new XElement(soap + "Envelope", new XElement(soap + "Body",
			new XElement(service + "SubmitAttachmentResponse", new XElement(service + "SubmitAttachmentResult", stored)))).ToString(SaveOptions.DisableFormatting);
	}

	static string Page(HttpRequest request)
	{
		var name = WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(request.Path.Value));
		var page = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + name + "</title></head><body><h1>" + name + "</h1><dl>");
		foreach (var (key, value) in request.Query)
			page.Append("<dt>" + WebUtility.HtmlEncode(key) + "</dt><dd>" + WebUtility.HtmlEncode(value) + "</dd>");
		return page.Append("</dl></body></html>").ToString();
	}
}
