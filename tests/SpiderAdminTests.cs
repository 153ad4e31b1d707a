/*
 * Integration tests sharing one hosted app through the class fixture. The first test builds the
 * source-site controller from the app's services and calls it directly, without HTTP or
 * authorization. The second test goes over HTTP with tokens from the sign-in endpoint and checks
 * the permission policies and a pre-content round trip.
 */
using System.Net.Http.Json;
using Microsoft.AspNetCore.Authentication.BearerToken;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Spider.Spider.Admin.Dtos;
using Volo.Abp.Application.Dtos;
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
        // Update returns the same id in a record with equal fields, so it equals the insert's
        // response.
        Assert.Equal(changed, await controller.UpdateAsync(changed.Id, new("New", "new.example")));
        Assert.Equal(new SourceSitesDto(changed.Id, "New", "new.example"), await controller.SelectAsync(changed.Id));
        await controller.DeleteAsync(changed.Id);
        var page = await controller.GetPageAsync(new());
        // factory.Services is shared by the fixture, so this count holds only while no other test
        // inserts source sites.
        Assert.Equal(1, page.TotalCount);
        Assert.Equal(kept.Id, Assert.Single(page.Items).Id);
    }

    [Fact]
    public async Task PreContentsWritesNeedTheClassPermissionAndTheirOwn()
    {
        const string url = "/api/spider/admin/pre-contents", permission = "Spider.Admin.PreContents";
        var created = new PreContentsCreateRequestDto("Title", "Content");
        // One token holds only the class permission and the other only Create, and both POSTs must
        // be refused with 403.
        foreach (var permissions in new[] { permission, permission + ".Create" })
            Assert.Equal(403, (int)(await (await SignInAsync(permissions)).PostAsJsonAsync(url, created)).StatusCode);
        // All three names are comma-separated, the form SignInServer splits into claims.
        var admin = await SignInAsync($"{permission},{permission}.Create,{permission}.Update");
        var inserted = (await admin.PostAsJsonAsync(url, created)).EnsureSuccessStatusCode().Content;
        var id = (await inserted.ReadFromJsonAsync<PreContentsCreateResponseDto>()).Id;
        var page = await admin.GetFromJsonAsync<PagedResultDto<PreContentsPageDto>>(url + "/page");
        // A fresh pre-content has no CorrespondingId; Single holds only while no other test on the
        // shared app inserts pre-contents.
        Assert.Equal(new PreContentsPageDto(id, "Title", "Content", null), Assert.Single(page.Items));
        var correspondingId = Guid.NewGuid();
        // Neither PUT response is checked; the final GET verifies both updates together.
        await admin.PutAsJsonAsync($"{url}/{id}", new PreContentsUpdateRequestDto("New", "Text"));
        await admin.PutAsJsonAsync($"{url}/corresponding/{id}", new PreContentUpdateCorrespondingRequestDto(correspondingId));
        Assert.Equal(new PreContentsDto(id, "New", "Text", correspondingId), await admin.GetFromJsonAsync<PreContentsDto>($"{url}/{id}"));
    }

    private async Task<HttpClient> SignInAsync(string permissions)
    {
        var client = factory.CreateClient();
        // Permissions travel in the query string, and the reply's JSON body is read as an
        // AccessTokenResponse for its bearer token.
        var signIn = await client.PostAsync("/connect/token?permissions=" + permissions, null);
        client.DefaultRequestHeaders.Authorization =
            new("Bearer", (await signIn.Content.ReadFromJsonAsync<AccessTokenResponse>()).AccessToken);
        return client;
    }
}
