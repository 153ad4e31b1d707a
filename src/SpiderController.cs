/*
 * Base for this module's controllers, so localized text resolves against SpiderResource.
 */
using QuaviNia.XTime.Spider.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace QuaviNia.XTime.Spider;

public abstract class SpiderController : AbpControllerBase
{
    protected SpiderController()
    {
        LocalizationResource = typeof(SpiderResource);
    }
}
