/*
 * Serves a minimal web API whose GET /readcard reads an ID card from the given reader port.
 */
using Microsoft.AspNetCore.Http.Json;
using readcardback;

var builder = WebApplication.CreateBuilder(args);
// IncludeFields lets System.Text.Json serialize public fields as well as properties when a
// response body exposes them.
builder.Services.Configure<JsonOptions>(options => options.SerializerOptions.IncludeFields = true);
var app = builder.Build();

//GET /readcard?iPort=1001 读卡，iPort默认为USB1
app.MapGet("/readcard", (int? iPort) => ReadCard.Read(iPort ?? 1001));

app.Run();
