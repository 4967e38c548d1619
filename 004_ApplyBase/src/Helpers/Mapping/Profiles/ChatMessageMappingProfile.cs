/*
 * Defines AutoMapper maps that turn chat models into chat entities for threads, messages,
 * participants and attachments, plus a name-matched dispatcher-to-user map. The thread map relies
 * on the message and participant maps for its collections.
 */
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using AutoMapper;

namespace Apply.Base.Helpers.Mapping.Profiles
{
    public class ChatMessageMappingProfile : Profile
    {
        public ChatMessageMappingProfile()
        {
            // The two IDs cross over: the model's UserId becomes the entity Id, and the model's
            // own Id becomes ParticipantId.
            CreateMap<ChatMessageParticipantModel, ChatParticipantEntity>()
                .ForMember(x => x.Id, y => y.MapFrom(z => z.UserId))
                .ForMember(x => x.ParticipantId, y => y.MapFrom(z => z.Id));

            // Sender is a new participant carrying only the CreatedBy Id. SubTitle, Type and
            // IsRead are ignored, so they keep their defaults.
            CreateMap<ChatMessageModel, ChatMessageEntity>()
                .ForMember(x => x.DateTime, y => y.MapFrom(z => z.CreatedAt.ToLocalTime()))
                .ForMember(x => x.Sender, y => y.MapFrom(z => new ChatParticipantEntity { Id = z.CreatedBy }))
                .ForMember(x => x.Attachments, y => y.MapFrom(z => z.Attachments))
                .ForMember(x => x.SubTitle, y => y.Ignore())
                .ForMember(x => x.Type, y => y.Ignore())
                .ForMember(x => x.IsRead, y => y.Ignore());

            CreateMap<ChatMessageThreadModel, ChatMessageThreadEntity>()
                .ForMember(x => x.Messages, y => y.MapFrom(z => z.Messages))
                .ForMember(x => x.Participants, y => y.MapFrom(z => z.Participants));

            CreateMap<ChatAttachmentModel, SkyAttachmentEntityBase>()
                .ForMember(x => x.FileName, y => y.MapFrom(z => z.Title))
                .ForMember(x => x.Id, y => y.MapFrom(z => z.Id));

            CreateMap<DispatcherModel, UserEntityBase>();
        }
    }
}
