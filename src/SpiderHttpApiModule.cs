/*
 * Registers the Spider HTTP API layer as an ABP module that loads after the application contracts
 * and ABP MVC modules. During pre-configuration it adds its controllers to MVC, and it extends its
 * localization resource with the ABP UI texts.
 */
using Localization.Resources.AbpUi;
using QuaviNia.XTime.Spider.Localization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Spider;

[DependsOn(
    typeof(SpiderApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class SpiderHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Without this, MVC would not find this assembly's controllers; the IfNotExists form
            // avoids adding the assembly twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(SpiderHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Get<SpiderResource>()
                .AddBaseTypes(
                    typeof(AbpUiResource)
                );
        });
    }
}
