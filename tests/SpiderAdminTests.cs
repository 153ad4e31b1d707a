using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Spider.Spider.Admin.Dtos;
using Xunit;

namespace QuaviNia.XTime.Spider.Spider;

public class SpiderAdminTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    [Fact]
    public async Task SourceSitesAreInsertedUpdatedSelectedDeletedAndPaged()
    {
        var controller = ActivatorUtilities.CreateInstance<SourceSitesAdminController>(factory.Services);
        var kept = await controller.InsertAsync(new("Kept", "kept.example"));
        var changed = await controller.InsertAsync(new("Old", "old.example"));
        Assert.Equal(changed, await controller.UpdateAsync(changed.Id, new("New", "new.example")));
        Assert.Equal(new SourceSitesDto(changed.Id, "New", "new.example"), await controller.SelectAsync(changed.Id));
        await controller.DeleteAsync(changed.Id);
        var page = await controller.GetPageAsync(new());
        Assert.Equal(1, page.TotalCount);
        Assert.Equal(kept.Id, Assert.Single(page.Items).Id);
    }
}
