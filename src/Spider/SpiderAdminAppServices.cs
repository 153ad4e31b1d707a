using System.Collections.Concurrent;
using QuaviNia.XTime.Spider.Spider.Admin.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.Spider.Spider;

public interface ISourceSitesAdminAppService
{
    Task<SourceSitesCreateResponseDto> InsertAsync(SourceSitesCreateRequestDto input);
    Task<SourceSitesCreateResponseDto> UpdateAsync(Guid id, SourceSitesUpdateRequestDto input);
    Task<SourceSitesDto> SelectAsync(Guid id);
    Task<PagedResultDto<SourceSitesPageResponseDto>> GetPageAsync(SourceSitesPageRequestDto input);
    Task DeleteAsync(Guid id);
}

public interface IPreContentsAdminAppService
{
    Task<PreContentsDto> GetAsync(Guid id);
    Task<PagedResultDto<PreContentsPageDto>> GetPageAsync(PreContentsPageRequestDto input);
    Task<PreContentsCreateResponseDto> InsertAsync(PreContentsCreateRequestDto input);
    Task<PreContentsCreateResponseDto> UpdateAsync(Guid id, PreContentsUpdateRequestDto input);
    Task<PreContentsCreateResponseDto> UpdateCorrespondingAsync(Guid id, PreContentUpdateCorrespondingRequestDto input);
}
