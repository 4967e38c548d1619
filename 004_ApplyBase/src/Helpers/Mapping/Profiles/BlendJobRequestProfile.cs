/*
 * Tells AutoMapper how to build a BlendJobUpdateRequestModel from a SolroRiaJobEntity, renaming
 * fields whose names differ and reshaping values along the way. Nullable measurements become 0.
 * The applied date becomes text. The grower-notified date and time are merged into one value.
 * Completion data comes from the parent blend field. Members not named here are matched by name
 * under AutoMapper's usual conventions.
 */
using System;
using System.Globalization;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using AutoMapper;

namespace Apply.Base.Helpers.Mapping.Profiles
{
    public class BlendJobRequestProfile : Profile
    {
        public BlendJobRequestProfile()
        {
            // The applied date is written as a two-digit month and day plus a four-digit year,
            // using the invariant culture so the separators don't depend on device locale, and is
            // null when absent. GrowerNotifiedTime adds the time-of-day to midnight of
            // GrowerNotifiedDate, then applies ToLocalTime, and is null when no time is set.
            // IsLocked is ignored, so it keeps the destination's default.
            CreateMap<SolroRiaJobEntity, BlendJobUpdateRequestModel>()
                .ForMember(d => d.ApplicatorSignature, t => t.MapFrom(s => s.ApplicatorSignatureImageAsBase64String))
                .ForMember(d => d.ApplicatorSpeed, t => t.MapFrom(s => s.ApplicationSpeed))
                .ForMember(d => d.AppliedDate, t => t.MapFrom(s => s.DateApplied.HasValue ? s.DateApplied.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) : null))
                .ForMember(d => d.BoomHeight, t => t.MapFrom(s => s.BoomHeight ?? 0))
                .ForMember(d => d.BufferWidth, t => t.MapFrom(s => s.BufferWidth ?? 0))
                .ForMember(d => d.CropRotationRestrictionsExist, t => t.MapFrom(s => s.IsCropRotationRestrictionExist))
                .ForMember(d => d.CustomerNotifiedName, t => t.MapFrom(s => s.GrowerContacted ?? string.Empty))
                .ForMember(d => d.GrowerNotified, t => t.MapFrom(s => s.IsGrowerNotified))
                .ForMember(d => d.GrowerNotifiedTime, t => t.MapFrom(s => s.GrowerNotifiedTime.HasValue ? s.GrowerNotifiedDate.Value.Date.Add(s.GrowerNotifiedTime.Value).ToLocalTime() : default(DateTime?)))
                .ForMember(d => d.IsLocked, t => t.Ignore())
                .ForMember(d => d.IsRinsedOut, t => t.MapFrom(s => s.Rinse))
                .ForMember(d => d.WeedHeight, t => t.MapFrom(s => s.WeedHeight ?? 0))
                .ForMember(d => d.WindMeterUsed, t => t.MapFrom(s => !string.IsNullOrEmpty(s.WindMeterBrand)))
                .ForMember(d => d.CompletedDate, t => t.MapFrom(s => s.ParentBlendField.CompletedDate))
                .ForMember(d => d.CompletedTime, t => t.MapFrom(s => s.ParentBlendField.CompletedTime))
                .ForMember(x => x.JobStatus, t => t.MapFrom(s => JobStatusHelper.GetJobStatus(s.Status)));
        }
    }
}
