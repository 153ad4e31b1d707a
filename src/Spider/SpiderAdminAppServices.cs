/*
 * Keeps source sites and pre-contents in memory, one ConcurrentDictionary per singleton service,
 * so the data lasts only as long as the service instance. Insert creates a new Guid and record.
 * Update copies the stored record with `with`, and both go through a private Save that writes by
 * id and returns that id. Reading or updating an unknown id throws KeyNotFoundException from the
 * indexer. Paging runs over dictionary values, whose enumeration order is not defined.
 */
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

public class SourceSitesAdminAppService : ISourceSitesAdminAppService, ISingletonDependency
{
    /// <summary>
    /// Keyed by record Id; Save keeps the key and the record's Id equal.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, SourceSitesDto> _sourceSites = new();

    public Task<SourceSitesCreateResponseDto> InsertAsync(SourceSitesCreateRequestDto input) =>
        Save(new SourceSitesDto(Guid.NewGuid(), input.Name, input.Url));

    /// <summary>
    /// The stored Id survives because `with` replaces only Name and Url.
    /// </summary>
    public Task<SourceSitesCreateResponseDto> UpdateAsync(Guid id, SourceSitesUpdateRequestDto input) =>
        Save(_sourceSites[id] with { Name = input.Name, Url = input.Url });

    public Task<SourceSitesDto> SelectAsync(Guid id) => Task.FromResult(_sourceSites[id]);

    /// <summary>
    /// TotalCount is the whole store, not the page size: with 3 sites, SkipCount 2 and
    /// MaxResultCount 10, it returns 3 with one item.
    /// </summary>
    public Task<PagedResultDto<SourceSitesPageResponseDto>> GetPageAsync(SourceSitesPageRequestDto input) =>
        Task.FromResult(new PagedResultDto<SourceSitesPageResponseDto>(
            _sourceSites.Count, _sourceSites.Values.Skip(input.SkipCount).Take(input.MaxResultCount).ToList()));

    /// <summary>
    /// An unknown id is ignored; the bool from TryRemove is wrapped in a task that callers see only
    /// as Task.
    /// </summary>
    public Task DeleteAsync(Guid id) => Task.FromResult(_sourceSites.TryRemove(id, out _));

    /// <summary>
    /// The indexer adds or overwrites, and the assignment yields the stored record, whose Id
    /// becomes the response.
    /// </summary>
    private Task<SourceSitesCreateResponseDto> Save(SourceSitesDto sourceSite) =>
        Task.FromResult(new SourceSitesCreateResponseDto((_sourceSites[sourceSite.Id] = sourceSite).Id));
}

public class PreContentsAdminAppService : IPreContentsAdminAppService, ISingletonDependency
{
    private readonly ConcurrentDictionary<Guid, PreContentsDto> _preContents = new();

    public Task<PreContentsDto> GetAsync(Guid id) => Task.FromResult(_preContents[id]);

    public Task<PagedResultDto<PreContentsPageDto>> GetPageAsync(PreContentsPageRequestDto input) =>
        Task.FromResult(new PagedResultDto<PreContentsPageDto>(
            _preContents.Count, _preContents.Values.Skip(input.SkipCount).Take(input.MaxResultCount).ToList()));

    public Task<PreContentsCreateResponseDto> InsertAsync(PreContentsCreateRequestDto input) =>
        Save(new PreContentsDto(Guid.NewGuid(), input.Title, input.Content, null));

    public Task<PreContentsCreateResponseDto> UpdateAsync(Guid id, PreContentsUpdateRequestDto input) =>
        Save(_preContents[id] with { Title = input.Title, Content = input.Content });

    /// <summary>
    /// Replaces only CorrespondingId, keeping Title and Content; any Guid is stored without looking
    /// it up.
    /// </summary>
    public Task<PreContentsCreateResponseDto> UpdateCorrespondingAsync(Guid id, PreContentUpdateCorrespondingRequestDto input) =>
        Save(_preContents[id] with { CorrespondingId = input.CorrespondingId });

    private Task<PreContentsCreateResponseDto> Save(PreContentsDto preContent) =>
        Task.FromResult(new PreContentsCreateResponseDto((_preContents[preContent.Id] = preContent).Id));
}
