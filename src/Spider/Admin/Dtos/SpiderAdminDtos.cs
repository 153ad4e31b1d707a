/*
 * Immutable request and response records for the admin API over source sites and pre-contents.
 * Each update request derives from its create request, and each full DTO from its page DTO, with
 * identical fields. Record equality also compares the runtime type, so a derived record never
 * equals a base one holding the same values.
 */
namespace QuaviNia.XTime.Spider.Spider.Admin.Dtos;

public record SourceSitesCreateRequestDto(string Name, string Url);
public record SourceSitesUpdateRequestDto(string Name, string Url) : SourceSitesCreateRequestDto(Name, Url);
public record SourceSitesPageResponseDto(Guid Id, string Name, string Url);
public record SourceSitesDto(Guid Id, string Name, string Url) : SourceSitesPageResponseDto(Id, Name, Url);
public record SourceSitesCreateResponseDto(Guid Id);
/// <summary>
/// These defaults return the first ten items when a request omits both values.
/// </summary>
public record SourceSitesPageRequestDto(int SkipCount = 0, int MaxResultCount = 10);

public record PreContentsCreateRequestDto(string Title, string Content);
public record PreContentsUpdateRequestDto(string Title, string Content) : PreContentsCreateRequestDto(Title, Content);
/// <summary>
/// A null CorrespondingId is stored as given, so sending null clears the link.
/// </summary>
public record PreContentUpdateCorrespondingRequestDto(Guid? CorrespondingId);
public record PreContentsPageDto(Guid Id, string Title, string Content, Guid? CorrespondingId);
public record PreContentsDto(Guid Id, string Title, string Content, Guid? CorrespondingId)
    : PreContentsPageDto(Id, Title, Content, CorrespondingId);
public record PreContentsCreateResponseDto(Guid Id);
public record PreContentsPageRequestDto(int SkipCount = 0, int MaxResultCount = 10);
