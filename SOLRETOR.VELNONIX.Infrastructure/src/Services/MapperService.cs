using AutoMapper;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// AutoMapper işlemlerinin yapıldığı bir servis
    /// </summary>
    public class MapperService
    {
        private readonly ILogger<MapperService> _logger;

        public MapperService(ILoggerFactory loggerFactory)
        {
            _logger = loggerFactory.CreateLogger<MapperService>();
        }

        /// <summary>
        /// Mapping işlemlerini yapan fonksiyon eşleştirilen modeli döner.
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TDestination"></typeparam>
        /// <param name="kaynakModel">model</param>
        /// <returns></returns>
        public TDestination ModelDonustur<TSource, TDestination>(TSource kaynakModel)
        {
            // A new configuration and mapper are built on every call, so no mapping setup is
            // shared between calls or with other types; only same-named members that AutoMapper
            // can match are copied.
            var config = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<TSource, TDestination>();
            });

            IMapper mapper = config.CreateMapper();
            // AutoMapper returns null for a null source by default, so a null model gives a null
            // or default result.
            TDestination destination = mapper.Map<TDestination>(kaynakModel);

            return destination;
        }

        /// <summary>
        /// Mapping işlemlerini yapan fonksiyon eşleştirilen model listesini döner.
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TDestination"></typeparam>
        /// <param name="kaynakListe">model listesi</param>
        /// <returns></returns>
        public List<TDestination> ModelListesiDonustur<TSource, TDestination>(List<TSource> kaynakListe)
        {
            var config = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<TSource, TDestination>();
            });

            IMapper mapper = config.CreateMapper();

            // An empty source list gives an empty list, and the result is a new list in the same
            // order as the source.
            List<TDestination> destinationliste = mapper.Map<List<TDestination>>(kaynakListe);

            return destinationliste;
        }

        /// <summary>
        /// Burada kaynak model ile hedef entity nesnelerini eşleştirip düzenlenen kısımları günceller ve güncellenen hedef nesneyi döner
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TDestination"></typeparam>
        /// <param name="kaynakModel"></param>
        /// <param name="hedefEntity"></param>
        /// <returns></returns>
        public TDestination ModelGuncelle<TSource, TDestination>(TSource kaynakModel, TDestination hedefEntity)
        {
            var config = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<TSource, TDestination>();
            });

            IMapper mapper = config.CreateMapper();
            // Mapping onto the existing instance keeps its identity, so a tracked entity stays
            // tracked and its changed properties are what get saved.
            mapper.Map(kaynakModel, hedefEntity);

            return hedefEntity;
        }

        /// <summary>
        /// Kaynak listesinden hedefteki ilişkili Id'lere göre hedefteki model listesinde ilgili yerleri günceller
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TDestination"></typeparam>
        /// <typeparam name="TKey"></typeparam>
        /// <param name="kaynakListe"></param>
        /// <param name="hedefListe"></param>
        /// <param name="kaynakIdSelector"></param>
        /// <param name="hedefIdSelector"></param>
        /// <returns></returns>
        public List<TDestination> ModelListesiGuncelleById<TSource, TDestination, TKey>(List<TSource> kaynakListe, List<TDestination> hedefListe, Func<TSource, TKey> kaynakIdSelector, Func<TDestination, TKey> hedefIdSelector)
        {
            var config = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<TSource, TDestination>();
            });

            IMapper mapper = config.CreateMapper();

            // Each source item looks up its match by key in the whole target list, so n sources
            // and m targets take up to n times m comparisons.
            foreach (var kaynak in kaynakListe)
            {
                // EqualityComparer default compares keys by value for value types and strings;
                // when several targets share a key, only the first is updated.
                var eslesenHedef = hedefListe.FirstOrDefault(h => EqualityComparer<TKey>.Default.Equals(hedefIdSelector(h), kaynakIdSelector(kaynak)));
                // Sources with no matching target are skipped; nothing is added to or removed from
                // the target list.
                if (eslesenHedef != null)
                {
                    mapper.Map(kaynak, eslesenHedef);
                }
            }

            // The same list instance is returned, updated in place.
            return hedefListe;
        }
    }
}
