/*
 * Exposes admin HTTP endpoints for source sites under api/spider/admin/source-sites, covering
 * create, update, read by id, paging and delete. Each action forwards to
 * ISourceSitesAdminAppService and returns its result as is. Every request needs the
 * Spider.Admin.SourceSites policy, and create, update and delete each need their own narrower
 * policy on top of it.
 */
using System;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using QuaviNia.XTime.Spider.Spider.Admin.Dtos;

namespace QuaviNia.XTime.Spider.Spider
{
    [RemoteService(true, Name = "Spider")]
    [Authorize("Spider.Admin.SourceSites")]
    [Area("spider")]
    [Route("api/spider/admin/source-sites")]
    public class SourceSitesAdminController : SpiderController
    {
        private readonly ISourceSitesAdminAppService _sourceSitesAdminAppService;
        public SourceSitesAdminController(ISourceSitesAdminAppService sourceSitesAdminAppService)
        {
            _sourceSitesAdminAppService = sourceSitesAdminAppService;
        }

        [HttpPost]
        [Authorize("Spider.Admin.SourceSites.Create")]
        public async Task<SourceSitesCreateResponseDto> InsertAsync(SourceSitesCreateRequestDto input)
        {
            return await _sourceSitesAdminAppService.InsertAsync(input).ConfigureAwait(false);
        }

        [HttpPut]
        [Authorize("Spider.Admin.SourceSites.Update")]
        [Route("{id}")]
        public async Task<SourceSitesCreateResponseDto> UpdateAsync(Guid id, SourceSitesUpdateRequestDto input)
        {
            return await _sourceSitesAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual async Task<SourceSitesDto> SelectAsync(Guid id)
        {
            return await _sourceSitesAdminAppService.SelectAsync(id).ConfigureAwait(false);
        }

        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<SourceSitesPageResponseDto>> GetPageAsync(SourceSitesPageRequestDto input)
        {
            return await _sourceSitesAdminAppService.GetPageAsync(input).ConfigureAwait(false);
        }

        [HttpDelete]
        [Route("{id}")]
        [Authorize("Spider.Admin.SourceSites.Delete")]
        public virtual async Task DeleteAsync(Guid id)
        {
            await _sourceSitesAdminAppService.DeleteAsync(id).ConfigureAwait(false);
        }
    }
}
