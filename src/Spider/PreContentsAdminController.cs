/*
 * Exposes admin HTTP endpoints for pre-contents under api/spider/admin/pre-contents. Each action
 * awaits the matching IPreContentsAdminAppService call and returns its result unchanged. Every
 * caller must satisfy the class-level Spider.Admin.PreContents policy. The write actions also need
 * their own Create or Update policy, because stacked Authorize attributes must all pass. The
 * controller keeps no state beyond the injected service.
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
    [Authorize("Spider.Admin.PreContents")]
    [Area("spider")]
    [Route("api/spider/admin/pre-contents")]
    public class PreContentsAdminController : SpiderController
    {
        private readonly IPreContentsAdminAppService _preContentsAdminAppService;

        public PreContentsAdminController(IPreContentsAdminAppService preContentsAdminAppService)
        {
            _preContentsAdminAppService = preContentsAdminAppService;
        }

        [HttpGet]
        [Route("{id}")]
        public virtual async Task<PreContentsDto> GetAsync(Guid id)
        {
            return await _preContentsAdminAppService.GetAsync(id).ConfigureAwait(false);
        }

        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<PreContentsPageDto>> GetPageAsync(PreContentsPageRequestDto input)
        {
            return await _preContentsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
        }

        [HttpPost]
        [Authorize("Spider.Admin.PreContents.Create")]
        public async Task<PreContentsCreateResponseDto> InsertAsync(PreContentsCreateRequestDto input)
        {
            return await _preContentsAdminAppService.InsertAsync(input).ConfigureAwait(false);
        }

        [HttpPut]
        [Authorize("Spider.Admin.PreContents.Update")]
        [Route("{id}")]
        public async Task<PreContentsCreateResponseDto> UpdateAsync(Guid id, PreContentsUpdateRequestDto input)
        {
            return await _preContentsAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
        }
        
        [HttpPut]
        [Authorize("Spider.Admin.PreContents.Update")]
        [Route("corresponding/{id}")]
        public async Task<PreContentsCreateResponseDto> UpdateCorrespondingAsync(Guid id, PreContentUpdateCorrespondingRequestDto input)
        {
            return await _preContentsAdminAppService.UpdateCorrespondingAsync(id, input).ConfigureAwait(false);
        }
    }
}
