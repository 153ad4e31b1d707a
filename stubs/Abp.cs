// Stand-ins for the ABP packages that NuGet does not serve here and for the sign-in server: only the members called.
using System.Reflection;
using System.Security.Claims;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpControllerBase : ControllerBase
    {
        protected Type LocalizationResource { get; set; }
    }

    public class AbpAspNetCoreMvcModule : AbpModule, IActionModelConvention
    {
        public override void ConfigureServices(ServiceConfigurationContext context) =>
            context.Services.ExecutePreConfiguredActions(
                context.Services.AddControllers(options => options.Conventions.Add(this)));

        public void Apply(ActionModel action)
        {
            if (action.Controller.Attributes.Any(a => a is RemoteServiceAttribute) && !action.Attributes.Any(a => a is HttpGetAttribute))
                foreach (var parameter in action.Parameters.Where(p => p.ParameterType.IsClass && p.ParameterType != typeof(string)))
                    parameter.BindingInfo = new() { BindingSource = BindingSource.Body };
        }
    }

    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly)
        {
            if (!builder.PartManager.ApplicationParts.Any(part => part.Name == assembly.GetName().Name))
                builder.AddApplicationPart(assembly);
        }
    }
}

namespace Volo.Abp.Application.Dtos
{
    /// <summary>
    /// A record here, so pages with equal fields compare equal, whereas ABP's PagedResultDto is a
    /// class with reference equality.
    /// </summary>
    public record PagedResultDto<T>(long TotalCount, IReadOnlyList<T> Items);
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        /// <summary>
        /// An unregistered resource type is added empty here, where ABP's Get throws instead.
        /// </summary>
        public LocalizationResource Get<TResource>() => this.GetOrAdd(typeof(TResource), () => new());
    }

    public class LocalizationResource : List<Type>
    {
        public void AddBaseTypes(params Type[] types) => AddRange(types);
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource
    {
    }
}

public static class SignInServer
{
    public static void MapSignIn(this WebApplication app) =>
        app.MapPost("/connect/token", (string permissions) => Results.SignIn(new ClaimsPrincipal(
            new ClaimsIdentity(permissions.Split(',').Select(name => new Claim("permission", name)), "SignIn"))));
}
