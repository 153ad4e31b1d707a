/*
 * Registers the module tree rooted at SpiderHttpApiModule and bearer-token authentication, then
 * initializes the modules on the built host and maps controllers and sign-in.
 */
using QuaviNia.XTime.Spider;

var builder = WebApplication.CreateBuilder(args);
var application = builder.Services.AddApplication<SpiderHttpApiModule>();
builder.Services.AddAuthentication().AddBearerToken();
var app = builder.Build();
application.Initialize(app.Services);
app.MapControllers();
app.MapSignIn();
app.Run();
