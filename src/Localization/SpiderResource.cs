/*
 * Declares an empty class, so any use of it can rest only on its type.
 */
namespace QuaviNia.XTime.Spider.Localization;

public class SpiderResource
{
}
