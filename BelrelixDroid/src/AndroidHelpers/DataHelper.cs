/*
 * Turns a CRM contact's details into the flat, ordered list of CrmProfile rows for a profile view,
 * and maps a row's ItemType to a section icon. GetCrmProfileList adds sections in a fixed order:
 * addresses, phones, emails, websites, creator, organisation, tags, custom attributes, then
 * documents. Most sections begin with a header row followed by one row per entry. Any section
 * whose source is null, empty or blank is skipped. GetAddress formats the text of each address
 * row, and SetCrmProfileIcon chooses the icon for the ItemType values these rows carry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Widget;
using Belrelix.Entities;
using Belrelix.Models;
using Belrelix.Models.Contacts;
using Belrelix.Models.Jobs;
using Belrelix.Utility;
using static Belrelix.Entities.BelrelixEntity;
using static Belrelix.Helpers.StringFormatters;

namespace Belrelix.Droid.AndroidHelpers
{
    public static class DataHelper
    {
        /// <summary>
        /// Returns the rows in display order. Header rows have ViewType 1 and the section's
        /// ItemType, while entry rows leave ViewType unset. For example, a contact with only two
        /// phones and one email gives five rows: Phones header, two phone rows, Emails header, one
        /// email row. With ?. a null list compares as false against 0, so null and empty lists are
        /// both skipped.
        /// </summary>
        public static List<CrmProfile> GetCrmProfileList(Context c, CrmContacts contactDetails, bool isContact)
        {
            var crmProfileList = new List<CrmProfile>();

            if (contactDetails.Addresses?.Count > 0)
            {
                var header = new CrmProfile() { Title = c.GetString(Resource.String.addresses), ViewType = 1, ItemType = (int)CrmProfileType.Address };
                crmProfileList.Add(header);
                foreach (var address in contactDetails.Addresses)
                {
                    var data = new CrmProfile() { Title = GetAddress(address), Type = address.Type, ItemType = (int)CrmProfileType.Address };
                    crmProfileList.Add(data);
                }
            }
            if (contactDetails.Phones?.Count > 0)
            {
                var header = new CrmProfile() { Title = c.GetString(Resource.String.phones), ViewType = 1, ItemType = (int)CrmProfileType.Phone };
                crmProfileList.Add(header);
                foreach (var phone in contactDetails.Phones)
                {
                    var data = new CrmProfile() { Title = GetPhone(phone), Type = phone.Type, ItemType = (int)CrmProfileType.Phone };
                    crmProfileList.Add(data);
                }
            }
            if (contactDetails.Emails?.Count > 0)
            {
                var header = new CrmProfile() { Title = c.GetString(Resource.String.emails), ViewType = 1, ItemType = (int)CrmProfileType.Email };
                crmProfileList.Add(header);
                foreach (var email in contactDetails.Emails)
                {
                    var data = new CrmProfile() { Title = email.Value, Type = email.Type, ItemType = (int)CrmProfileType.Email };
                    crmProfileList.Add(data);
                }
            }
            if (contactDetails.Websites?.Count > 0)
            {
                var header = new CrmProfile() { Title = c.GetString(Resource.String.websites), ViewType = 1, ItemType = (int)CrmProfileType.Website };
                crmProfileList.Add(header);
                foreach (var website in contactDetails.Websites)
                {
                    var data = new CrmProfile() { Title = website.Value, Type = website.Type, ItemType = (int)CrmProfileType.Website };
                    crmProfileList.Add(data);
                }
            }

            // Both the CreatedBy id and the owner name it resolves to must be non-blank. If
            // UserData.GetOwnerName returns a blank name, neither the header nor the owner row is
            // added.
            if (!string.IsNullOrWhiteSpace(contactDetails.CreatedBy))
            {
                var strOwner = UserData.GetOwnerName(contactDetails.CreatedBy);
                if (!string.IsNullOrWhiteSpace(strOwner))
                {
                    var headerOwner = new CrmProfile() { Title = c.GetString(Resource.String.createdBy), ViewType = 1, ItemType = (int)CrmProfileType.Owner };
                    crmProfileList.Add(headerOwner);

                    var itemOwner = new CrmProfile() { Title = strOwner, ItemType = (int)CrmProfileType.Owner };
                    crmProfileList.Add(itemOwner);
                }
            }

            // The organisation section is added only when isContact is true and the organisation
            // has both an Id and a Name.
            if (isContact)
            {
                var organisation = contactDetails.Organisation;
                if (organisation != null && !string.IsNullOrWhiteSpace(organisation.Id)
                    && !string.IsNullOrWhiteSpace(organisation.Name))
                {
                    var headerOrganisation = new CrmProfile() { Title = c.GetString(Resource.String.organizations), ViewType = 1, ItemType = (int)CrmProfileType.Organization };
                    crmProfileList.Add(headerOrganisation);

                    var itemOrganisation = new CrmProfile() { Title = organisation.Name, ItemType = (int)CrmProfileType.Organization };
                    crmProfileList.Add(itemOrganisation);
                }
            }

            // Tags become a single row that holds the whole tag list, with no header row.
            if (contactDetails.Tags?.Count > 0)
            {
                var itemTags = new CrmProfile() { Tags = contactDetails.Tags, ItemType = (int)CrmProfileType.Tags };
                crmProfileList.Add(itemTags);
            }

            // Attribute rows have no header. FileUpload attributes take their subtitle and Id from
            // FileUploadAttribute, while every other type shows its Value as the subtitle.
            // AttributeType keeps the attribute's type on each row.
            if (contactDetails.Attributes?.Count > 0)
            {
                foreach (var attribute in contactDetails.Attributes)
                {
                    if(attribute.Type == "FileUpload")
                    {
                        var data = new CrmProfile() { Title = attribute.Name, SubTitle = attribute.FileUploadAttribute.Name, Id = attribute.FileUploadAttribute.Id, AttributeType = attribute.Type, ItemType = (int)CrmProfileType.Attributes };
                        crmProfileList.Add(data);
                    }
                    else
                    {
                        var data = new CrmProfile() { Title = attribute.Name, SubTitle = attribute.Value, AttributeType = attribute.Type, ItemType = (int)CrmProfileType.Attributes };
                        crmProfileList.Add(data);
                    }                    
                }
            }

            // Unlike the other headers, this one is marked by AttributeType "Header" and leaves
            // ViewType unset. Each document row carries the document Id in SubTitle and has
            // AttributeType "FileUpload".
            if (contactDetails.Documents?.Count > 0)
            {
                var header = new CrmProfile() { Title = c.GetString(Resource.String.attachments), ItemType = (int)CrmProfileType.Attachment, AttributeType = "Header" };
                crmProfileList.Add(header);
                foreach (var doc in contactDetails.Documents)
                {
                    var data = new CrmProfile() { Title = doc.Name, SubTitle = doc.Id, AttributeType = "FileUpload", ItemType = (int)CrmProfileType.Attachment };
                    crmProfileList.Add(data);
                }
            }

            return crmProfileList;
        }

        /// <summary>
        /// Joins street, city and state, skipping any blank part. City is prefixed with a space and
        /// state with " , ". For example, Street "1 Main St", City "Leeds", State "WY" gives "1
        /// Main St Leeds , WY". With a blank street the result starts with a space: " Leeds , WY".
        /// </summary>
        public static string GetAddress(LocationVM address)
        {
            var strAddress = string.Empty;
            if (!string.IsNullOrWhiteSpace(address.Street))
            {
                strAddress = address.Street;
            }
            if (!string.IsNullOrWhiteSpace(address.City))
            {
                strAddress = strAddress + " " + address.City;
            }
            if (!string.IsNullOrWhiteSpace(address.State))
            {
                strAddress = strAddress + " , " + address.State;
            }
            return strAddress;
        }
        
        /// <summary>
        /// Sets an ICON_24 icon in colorTitle for phone, email, address, website, owner and
        /// organisation rows. Tags, attributes and attachments match no case, so the ImageView is
        /// left as it was.
        /// </summary>
        public static void SetCrmProfileIcon(Context context, ImageView ivHeaderIcon, int itemType)
        {
            switch (itemType)
            {
                case (int)CrmProfileType.Phone:
                    FontIcons.SetIconForImageView(context, ivHeaderIcon, Resource.String.material_icon_phone, Resource.Color.colorTitle, IconSizes.ICON_24);
                    break;
                case (int)CrmProfileType.Email:
                    FontIcons.SetIconForImageView(context, ivHeaderIcon, Resource.String.material_icon_email, Resource.Color.colorTitle, IconSizes.ICON_24);
                    break;
                case (int)CrmProfileType.Address:
                    FontIcons.SetIconForImageView(context, ivHeaderIcon, Resource.String.material_icon_address, Resource.Color.colorTitle, IconSizes.ICON_24);
                    break;
                case (int)CrmProfileType.Website:
                    FontIcons.SetIconForImageView(context, ivHeaderIcon, Resource.String.material_icon_website, Resource.Color.colorTitle, IconSizes.ICON_24);
                    break;
                case (int)CrmProfileType.Owner:
                    FontIcons.SetIconForImageView(context, ivHeaderIcon, Resource.String.material_icon_owner, Resource.Color.colorTitle, IconSizes.ICON_24);
                    break;
                case (int)CrmProfileType.Organization:
                    FontIcons.SetIconForImageView(context, ivHeaderIcon, Resource.String.material_icon_organization, Resource.Color.colorTitle, IconSizes.ICON_24);
                    break;
                
            }

        }
    }
}
