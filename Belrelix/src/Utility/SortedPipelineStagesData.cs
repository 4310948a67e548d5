/*
 * Looks up pipeline stages in the shared LookupsData.SortedPipelineStages list, filled by
 * SaveMasterlookups, either by stage id or by stage type id, and returns the stage or one of its
 * fields. Each method copies the list with ToList and searches the copy. On an empty list each
 * returns a default, such as a fresh PipelineStageVM, 0, null or an empty string. Only
 * PipelineStagesDetails and StageTypeId catch exceptions; the others let lookup errors reach the
 * caller.
 */
using Belrelix.Entities;
using Belrelix.Models.Lookups;
using System;
using System.Linq;

namespace Belrelix.Utility
{
    public static class SortedPipelineStagesData
    {
        /// <summary>
        /// Get PipelineStage Details By Id
        /// </summary>
        /// <param name="PipelineStageId"></param>
        /// <returns></returns>
        public static PipelineStageVM PipelineStagesDetails(int PipelineStageId)
        {
            try
            {
                // Three outcomes: a fresh empty stage when the list is empty, null when no stage
                // has the id or the list itself is null (ToList throws), otherwise the first
                // match.
                PipelineStageVM pipelineStageVM = new PipelineStageVM();
                var pipelineStage = LookupsData.SortedPipelineStages.ToList();
                if (pipelineStage != null && pipelineStage.Count > 0)
                {
                    pipelineStageVM = pipelineStage.FirstOrDefault(p => p.Id == PipelineStageId);
                }
                return pipelineStageVM;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Get Pipeline Stage Name By Id
        /// </summary>
        /// <param name="pipelineStageId"></param>
        public static string GetPipelineStageNameById(int pipelineStageId)
        {
            var pipelineStagesData = LookupsData.SortedPipelineStages.ToList();

            // Returns null for an unknown id; two stages sharing the id make SingleOrDefault
            // throw, which is not caught here.
            var stageName = (from ps in pipelineStagesData where ps.Id == pipelineStageId select ps.Name).SingleOrDefault();
            return stageName;
        }


        /// <summary>
        /// Get Stage Type Id
        /// </summary>
        /// <param name="PipelineStageId"></param>
        /// <returns></returns>
        public static int StageTypeId(int PipelineStageId)
        {
            int StageTypeId = 0;
            try
            {
                var pipelineStage = LookupsData.SortedPipelineStages.ToList();
                if (pipelineStage != null && pipelineStage.Count > 0)
                {
                    // An unknown id makes SingleOrDefault return null and the member access throw,
                    // and a stage with no type makes .Value throw; the catch turns both into 0.
                    StageTypeId = pipelineStage.SingleOrDefault(p => p.Id == PipelineStageId).StageTypeId.Value;
                }
                return StageTypeId;
            }
            catch (Exception ex)
            {
                return StageTypeId;
            }
        }

        /// <summary>
        /// Get EmailTemplate Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static int GetEmailTemplateId(int Id)
        {
            int EmailTemplateId = 0;
            var pipelineStage = LookupsData.SortedPipelineStages.ToList();
            if (pipelineStage != null && pipelineStage.Count > 0)
            {
                // Unlike StageTypeId, nothing is caught: an unknown id or a stage without an email
                // template id throws to the caller.
                EmailTemplateId = pipelineStage.SingleOrDefault(p => p.Id == Id).EmailTemplateId.Value;
            }
            return EmailTemplateId;
        }

        /// <summary>
        /// Get Sms Template Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static int GetSmsTemplateId(int Id)
        {
            int SmsTemplateId = 0;
            var pipelineStage = LookupsData.SortedPipelineStages.ToList();
            if (pipelineStage != null && pipelineStage.Count > 0)
            {
                // Same failure rules as GetEmailTemplateId, reading SmsTemplateId.
                SmsTemplateId = pipelineStage.SingleOrDefault(p => p.Id == Id).SmsTemplateId.Value;
            }
            return SmsTemplateId;
        }

        /// <summary>
        /// Get QuestionnaireId by pipelineStageId
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int GetQuestionnaireId(int id)
        {
            int QuestionnaireId = 0;
            var pipelineStage = LookupsData.SortedPipelineStages.ToList();
            if (pipelineStage != null && pipelineStage.Count > 0)
            {
                // Same rules again, reading QuestionnaireId.
                QuestionnaireId = pipelineStage.SingleOrDefault(p => p.Id == id).QuestionnaireId.Value;
            }
            return QuestionnaireId;
        }

        /// <summary>
        /// Get Pipeline Stage Details By Stage Type Id
        /// </summary>
        /// <param name="StageTypeId"></param>
        /// <returns></returns>
        public static PipelineStageVM GetDetailsByStageTypeID(int StageTypeId)
        {
            PipelineStageVM pipelineStageVM = new PipelineStageVM();
            var pipelineStage = LookupsData.SortedPipelineStages.ToList();
            if (pipelineStage != null && pipelineStage.Count > 0)
            {
                // Searches by type rather than id: null if no stage has this type, and an
                // exception if two stages share it.
                pipelineStageVM = pipelineStage.SingleOrDefault(p => p.StageTypeId == StageTypeId);
            }
            return pipelineStageVM;
        }

        /// <summary>
        /// Get Next PipelineStage Details
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static PipelineStageVM GetNextPipelineStageDetails(int Id)
        {
            PipelineStageVM pipelineStageVM = new PipelineStageVM();
            var pipelineStage = LookupsData.SortedPipelineStages.ToList();
            if (pipelineStage != null && pipelineStage.Count > 0)
            {
                // Example: stage id 7 with type 3 leads to the first stage of type 4, or null if
                // none; an unknown id or an untyped stage throws here.
                var StageTypeId = pipelineStage.FirstOrDefault(p => p.Id == Id).StageTypeId.Value;
                // Stages whose StageTypeId is null never equal the int target, so they are
                // skipped.
                pipelineStageVM = pipelineStage.FirstOrDefault(p => p.StageTypeId == StageTypeId + 1);
            }
            return pipelineStageVM;
        }

        /// <summary>
        /// Get Next Pipeline StageDetails
        /// </summary>
        /// <returns></returns>
        public static PipelineStageVM GetNextPipelineStageDetails()
        {
            // Ignores any current stage and returns the first stage of type 2, or null if none has
            // it.
            PipelineStageVM pipelineStageVM = new PipelineStageVM();
            var pipelineStage = LookupsData.SortedPipelineStages.ToList();
            if (pipelineStage != null && pipelineStage.Count > 0)
            {
                //Default stage type Id $StageTypeId = 2
                pipelineStageVM = pipelineStage.FirstOrDefault(p => p.StageTypeId == 2);
            }
            return pipelineStageVM;
        }

        /// <summary>
        /// Get PipelineStages Color
        /// </summary>
        /// <param name="PipelineStageId"></param>
        /// <returns></returns>
        public static string PipelineStagesColor(int PipelineStageId)
        {
            var Color = string.Empty;
            var pipelineStage = LookupsData.SortedPipelineStages.ToList();
            if (pipelineStage != null && pipelineStage.Count > 0)
            {
                // An unknown id makes FirstOrDefault return null and reading Color throws; a found
                // stage with no colour returns null, not string.Empty.
                Color = pipelineStage.FirstOrDefault(p => p.Id == PipelineStageId).Color;
            }
            return Color;
        }
    }
}
