/*
 * Registers seven authorization policies named "Spider.Admin." plus a suffix. Each policy is met
 * only by a "permission" claim whose value equals that same full name.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Spider;

public class SpiderApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context) =>
        context.Services.AddAuthorization(options =>
        {
            foreach (var name in new[] { "PreContents", "PreContents.Create", "PreContents.Update", "SourceSites",
                "SourceSites.Create", "SourceSites.Update", "SourceSites.Delete" }.Select(n => "Spider.Admin." + n))
                options.AddPolicy(name, policy => policy.RequireClaim("permission", name));
        });
}
