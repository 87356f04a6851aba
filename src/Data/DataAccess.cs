/*
 * Keeps the app's records in a local SQLite file, with one table per model type, all reached
 * through a single async connection that the constructor opens and prepares. For most record types
 * it offers the same calls: read all rows, find one by titulo, insert a list in one transaction,
 * replace one row by deleting and re-inserting it, and delete one. Contacts are found by id
 * instead, and saving one clears the table first. Favourites and MinhaRota rows are matched on id
 * and tipo together. The ById lookups block on the async query and copy the stored row into a
 * separate model type. The constructor must finish before any other call, since it creates the
 * tables every query reads.
 */
using LorraLia.DependencyServices;
using LorraLia.Models;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using SQLite;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LorraLia.Data
{
    /// <summary>
    /// Every method goes through _sqlconnection. The synchronous ById and ByID lookups call
    /// .Result, so they hold the calling thread until SQLite answers.
    /// </summary>
    public class DataAccess
    {
        /// <summary>
        /// Set only in the constructor and used by every query, so all nine tables live in the one
        /// file this connection points to.
        /// </summary>
        private SQLiteAsyncConnection _sqlconnection;

        public DataAccess()
        {
            // IFileHelper comes from the Xamarin.Forms DependencyService, so each platform
            // supplies its own folder. The file name stays the same from run to run, which is what
            // lets stored rows persist.
            var path = DependencyService.Get<IFileHelper>().GetLocalFilePath("MontesLaboreiro.db3");

            // Opening the connection creates the database file when it does not exist yet.
            _sqlconnection = new SQLiteAsyncConnection(path);

            // CreateTableAsync creates each table only when it is missing, and adds columns for
            // any new model properties, so existing rows survive between runs. Each is waited
            // for, so the first query after this finds its table.
            _sqlconnection.CreateTableAsync<ActivitiesModelLocal>().Wait();
            _sqlconnection.CreateTableAsync<RestaurantesModelLocal>().Wait();
            _sqlconnection.CreateTableAsync<ContactosModelLocal>().Wait();
            _sqlconnection.CreateTableAsync<AlojamentosModelLocal>().Wait();
            _sqlconnection.CreateTableAsync<PontosInteresseModelLocal>().Wait();
            _sqlconnection.CreateTableAsync<FavoritosLocal>().Wait();
            _sqlconnection.CreateTableAsync<MinhaRota>().Wait();
            _sqlconnection.CreateTableAsync<PercursosModelLocal>().Wait();
            _sqlconnection.CreateTableAsync<RotasModelLocal>().Wait();
        }

        /// <summary>
        /// An empty table gives an empty list, not null.
        /// </summary>
        public async Task<List<ContactosModelLocal>> GetItemsContactosAsync()
        {
            return await _sqlconnection.Table<ContactosModelLocal>().ToListAsync();
        }

        public async Task<ContactosModelLocal> GetItemContactosAsync(string id)
        {
            // Contacts are the one type here looked up by id rather than titulo.
            // FirstOrDefaultAsync yields null when no row has that id.
            return await _sqlconnection.Table<ContactosModelLocal>().Where(i => i.id == id).FirstOrDefaultAsync();
        }

        public async Task<int> PopulateItemsAsync(List<ContactosModelLocal> items)
        {
            // Passing true runs all inserts in one transaction, so if any insert fails, none of
            // the list is kept. The result is the number of rows inserted, and an empty list
            // inserts nothing. The compiler picks among the PopulateItemsAsync overloads by the
            // list's element type.
            return await _sqlconnection.InsertAllAsync(items, true);
        }

        public async Task<int> SaveItemContactosAsync(ContactosModelLocal item)
        {
           // The whole contacts table is cleared first, so after this call item is the only
           // contact stored. A second call with another contact replaces the first.
           await _sqlconnection.DeleteAllAsync<ContactosModelLocal>();
            
            return await _sqlconnection.InsertAsync(item);
        }

        public async Task<int> DeleteItemAsync(ContactosModelLocal item)
        {
            // The row is matched by the model's primary key, so only item's key field matters. The
            // result is the number of rows removed, 0 when none matched.
            return await _sqlconnection.DeleteAsync(item);
        }


        //Alojamentos
        public async Task<List<AlojamentosModelLocal>> GetItemsAlojamentosAsync()
        {
            return await _sqlconnection.Table<AlojamentosModelLocal>().ToListAsync();
        }

        public AlojamentosModel GetItemAlojamentoById(string id)
        {
            // .Result blocks until the query ends. If no lodging has this id, alojamento is null
            // and building the model below throws a NullReferenceException.
            AlojamentosModelLocal alojamento = _sqlconnection.Table<AlojamentosModelLocal>().Where(i => i.id == id).FirstOrDefaultAsync().Result;

            // The stored row is copied field by field into a new AlojamentosModel, so changes
            // callers make to the returned object do not reach the database.
            return new AlojamentosModel
            {
                id = alojamento.id,
                altitude = alojamento.altitude,
                descricao = alojamento.descricao,
                file = alojamento.file,
                freguesia = alojamento.freguesia,
                latitude = alojamento.latitude,
                localidade = alojamento.localidade,
                numeroquartos = alojamento.numeroquartos,
                plataforma = alojamento.plataforma,
                tipo = alojamento.tipo,
                titulo = alojamento.titulo
            };
        }
		
		

        public async Task<AlojamentosModelLocal> GetItemAlojamentosAsync(string name)
        {
            // The match on titulo is exact and only the first hit is returned. Two lodgings with
            // the same title yield just one of them, and an unknown title yields null.
            return await _sqlconnection.Table<AlojamentosModelLocal>().Where(i => i.titulo == name).FirstOrDefaultAsync();
        }

        public async Task<int> PopulateItemsAsync(List<AlojamentosModelLocal> items)
        {
            // As with the other overloads, the whole list goes in one transaction and the inserted
            // count comes back.
            return await _sqlconnection.InsertAllAsync(items,true);

        }
        
        public async Task<int> SaveItemAsync(AlojamentosModelLocal item)
        {
            // Deleting by primary key first turns the insert into a replace, whether or not the
            // row already existed. The delete and the insert are two separate calls, not one
            // transaction.
            await DeleteItemAsync(item);

            return await _sqlconnection.InsertAsync(item);
        }

        public async Task<int> DeleteItemAsync(AlojamentosModelLocal item)
        {
            // Used by SaveItemAsync as well as by callers. It returns 0 when the key is not
            // stored.
            return await _sqlconnection.DeleteAsync(item);
        }



        //Pontos de interesse
        public async Task<List<PontosInteresseModelLocal>> GetItemsPontosInteresseAsync()
        {
            return await _sqlconnection.Table<PontosInteresseModelLocal>().ToListAsync();
        }

        public PontosInteresseModel GetItemPInteresseById(string id)
        {
            // This blocks like the lodging lookup, and an unknown id leaves PontoInteresse null so
            // the copy throws.
            PontosInteresseModelLocal PontoInteresse = _sqlconnection.Table<PontosInteresseModelLocal>().Where(i => i.id == id).FirstOrDefaultAsync().Result;

            // Besides the common fields, descricao2, categoria and regiao are carried over.
            return new PontosInteresseModel
            {
                id = PontoInteresse.id,
                titulo = PontoInteresse.titulo,
                local = PontoInteresse.local,
                latitude = PontoInteresse.latitude,
                altitude = PontoInteresse.altitude,
                descricao = PontoInteresse.descricao,
                descricao2 = PontoInteresse.descricao2,
                video = PontoInteresse.video,
                ativo = PontoInteresse.ativo,
                url = PontoInteresse.url,
                tipo = PontoInteresse.tipo,
                file = PontoInteresse.file,
                categoria = PontoInteresse.categoria,
                regiao = PontoInteresse.regiao
            };
        }



        public async Task<PontosInteresseModelLocal> GetItemPontosInteresseAsync(string name)
        {
            // Only the first row whose titulo equals name is returned, or null when none does.
            return await _sqlconnection.Table<PontosInteresseModelLocal>().Where(i => i.titulo == name).FirstOrDefaultAsync();
        }

        public async Task<int> PopulateItemsAsync(List<PontosInteresseModelLocal> items)
        {
            // Runs as one transaction, so a list of points of interest is stored either entirely
            // or not at all.
            return await _sqlconnection.InsertAllAsync(items, true);

        }
     

        public async Task<int> SaveItemAsync(PontosInteresseModelLocal item)
        {
            // Replaces any stored row with the same key before inserting item.
            await DeleteItemAsync(item);

            return await _sqlconnection.InsertAsync(item);
        }

        public async Task<int> DeleteItemAsync(PontosInteresseModelLocal item)
        {
            return await _sqlconnection.DeleteAsync(item);
        }



        //Restaurantes
        public async Task<List<RestaurantesModelLocal>> GetItemsRestaurantesAsync()
        {
            return await _sqlconnection.Table<RestaurantesModelLocal>().ToListAsync();
        }

        public RestaurantesModel GetItemRestaurantesById(string id)
        {
            // This is a blocking lookup by id. A missing restaurant makes restaurante null and the
            // copy below throws.
            RestaurantesModelLocal restaurante = _sqlconnection.Table<RestaurantesModelLocal>().Where(i => i.id == id).FirstOrDefaultAsync().Result;

            return new RestaurantesModel
            {
                id = restaurante.id,
                ativo = restaurante.ativo,
                descricao = restaurante.descricao,
                img = restaurante.img,
                latitude = restaurante.link_mapas,
                local = restaurante.local,
                titulo = restaurante.titulo,
                url = restaurante.url,
                link_mapas = restaurante.link_mapas
                
            };
        }




        public async Task<RestaurantesModelLocal> GetItemRestaurantesAsync(string name)
        {
            // An exact titulo match, returning the first row or null.
            return await _sqlconnection.Table<RestaurantesModelLocal>().Where(i => i.titulo == name).FirstOrDefaultAsync();
        }

        public async Task<int> PopulateItemsAsync(List<RestaurantesModelLocal> items)
        {
            // The whole list is inserted in one transaction, and the count is returned.
            return await _sqlconnection.InsertAllAsync(items, true);

        }
       
        public async Task<int> SaveItemAsync(RestaurantesModelLocal item)
        {
            // Deletes then inserts, so saving a restaurant that is already stored overwrites it
            // instead of adding a second copy.
            await DeleteItemAsync(item);

            return await _sqlconnection.InsertAsync(item);
        }

        public async Task<int> DeleteItemAsync(RestaurantesModelLocal item)
        {
            return await _sqlconnection.DeleteAsync(item);
        }





        //Percursos
        public async Task<List<PercursosModelLocal>> GetItemsPercursosAsync()
        {
            return await _sqlconnection.Table<PercursosModelLocal>().ToListAsync();
        }

        public PercursosModel GetItemPercursosById(string id)
        {
            // This blocks on .Result. An unknown id makes Percurso null, and reading its fields
            // throws.
            PercursosModelLocal Percurso = _sqlconnection.Table<PercursosModelLocal>().Where(i => i.id == id).FirstOrDefaultAsync().Result;

            // The fields a through h pass straight across to the model under the same names.
            return new PercursosModel
            {
                id = Percurso.id,
                ativo = Percurso.ativo,
                descricao = Percurso.descricao,
                img = Percurso.img,
                latitude = Percurso.link_mapas,
                local = Percurso.local,
                titulo = Percurso.titulo,
                url = Percurso.url,
                a = Percurso.a,
                b = Percurso.b,
                c = Percurso.c,
                d = Percurso.d,
                e = Percurso.e,
                f = Percurso.f,
                g = Percurso.g,
                h = Percurso.h

            };
        }




        public async Task<PercursosModelLocal> GetItemPercursosAsync(string name)
        {
            // Looks up a trail by exact title, giving null when none matches.
            return await _sqlconnection.Table<PercursosModelLocal>().Where(i => i.titulo == name).FirstOrDefaultAsync();
        }

        public async Task<int> PopulateItemsAsync(List<PercursosModelLocal> items)
        {
            // All rows go in one transaction, and the result is how many were inserted.
            return await _sqlconnection.InsertAllAsync(items, true);

        }
      
        public async Task<int> SaveItemAsync(PercursosModelLocal item)
        {
            // Removes the stored copy by primary key so the following insert acts as an update.
            await DeleteItemAsync(item);

            return await _sqlconnection.InsertAsync(item);
        }

        public async Task<int> DeleteItemAsync(PercursosModelLocal item)
        {
            return await _sqlconnection.DeleteAsync(item);
        }




        //Rotas
        public async Task<List<RotasModelLocal>> GetItemsRotasAsync()
        {
            return await _sqlconnection.Table<RotasModelLocal>().ToListAsync();
        }

        /// <summary>
        /// Synchronous; an unknown id leaves rota null and the field copy throws.
        /// </summary>
        public RotasModel GetItemRotasById(string id)
        {
            RotasModelLocal rota = _sqlconnection.Table<RotasModelLocal>().Where(i => i.id == id).FirstOrDefaultAsync().Result;

            // This copies the same set of fields as the Percursos lookup, except that link_mapas
            // goes into link_mapas.
            return new RotasModel
            {
                id = rota.id,
                ativo = rota.ativo,
                descricao = rota.descricao,
                img = rota.img,
                link_mapas = rota.link_mapas,
                local = rota.local,
                titulo = rota.titulo,
                url = rota.url,
                a = rota.a,
                b = rota.b,
                c = rota.c,
                d = rota.d,
                e = rota.e,
                f = rota.f,
                g = rota.g,
                h = rota.h
            };
        }



        public async Task<RotasModelLocal> GetItemRotasAsync(string name)
        {
            // Returns the first route whose titulo equals name, or null.
            return await _sqlconnection.Table<RotasModelLocal>().Where(i => i.titulo == name).FirstOrDefaultAsync();
        }

        public async Task<int> PopulateItemsAsync(List<RotasModelLocal> items)
        {
            return await _sqlconnection.InsertAllAsync(items, true);

        }

        public async Task<int> SaveItemAsync(RotasModelLocal item)
        {
            // The delete runs before the insert, so a route saved twice ends up as one row.
            await DeleteItemAsync(item);

            return await _sqlconnection.InsertAsync(item);
        }

        public async Task<int> DeleteItemAsync(RotasModelLocal item)
        {
            return await _sqlconnection.DeleteAsync(item);
        }






        //Activities
        public async Task<List<ActivitiesModelLocal>> GetItemsActivitiesAsync()
        {
            return await _sqlconnection.Table<ActivitiesModelLocal>().ToListAsync();
        }

        public async Task<ActivitiesModelLocal> GetItemActivitiesAsync(string name)
        {
            // Activities are found by exact titulo, and only the first match is returned.
            return await _sqlconnection.Table<ActivitiesModelLocal>().Where(i => i.titulo == name).FirstOrDefaultAsync();
        }

        public ActivitiesModel GetItemActivitiesById(string id)
        {
            // Blocks until the query finishes. An unknown id leaves Atividade null and the copy
            // throws.
            ActivitiesModelLocal Atividade = _sqlconnection.Table<ActivitiesModelLocal>().Where(i => i.id == id).FirstOrDefaultAsync().Result;

            // Both coordinate pairs, mapa_la_lat/lon and mapa_pe_lat/lon, are copied as stored,
            // together with the descriptive fields.
            return new ActivitiesModel
            {
                id = Atividade.id,
                importante = Atividade.importante,
                inclui = Atividade.inclui,
                local = Atividade.local,
                mapa_la_lat = Atividade.mapa_la_lat,
                mapa_la_lon = Atividade.mapa_la_lon,
                mapa_pe_lat = Atividade.mapa_pe_lat,
                mapa_pe_lon = Atividade.mapa_pe_lon,
                nao_inclui = Atividade.nao_inclui,
                plataforma = Atividade.plataforma,
                requisitos = Atividade.requisitos,
                sugestao = Atividade.sugestao,
                tipo = Atividade.tipo,
                titulo = Atividade.titulo,
                video = Atividade.video,
                visualizacoes = Atividade.visualizacoes,
                file = Atividade.file,
                duracao = Atividade.duracao,
                dificuldade = Atividade.dificuldade,
                descricao = Atividade.descricao,
                ativo = Atividade.ativo
            };
        }


        public async Task<int> PopulateItemsAsync(List<ActivitiesModelLocal> items)
        {
            return await _sqlconnection.InsertAllAsync(items, true);

        }

        public async Task<int> SaveItemAsync(ActivitiesModelLocal item)
        {
            // Deleting by key first makes this a replace. The returned value is the insert's row
            // count.
            await DeleteItemAsync(item);

            return await _sqlconnection.InsertAsync(item);
          
        }

        public async Task<int> DeleteItemAsync(ActivitiesModelLocal item)
        {
            return await _sqlconnection.DeleteAsync(item);
        }



        //Favoritos
        public async Task<List<FavoritosLocal>> GetItemsFavoritosAsync()
        {
            return await _sqlconnection.Table<FavoritosLocal>().ToListAsync();
        }
        public FavoritosLocal GetItemFavoritosByID(string id, string tipo)
        {
            // Favourites are matched on id and tipo together, so the same id can be stored under
            // several tipo values. This picks the one with the given tipo, or returns null,
            // blocking on .Result.
            return _sqlconnection.Table<FavoritosLocal>().Where(i => i.id == id && i.tipo == tipo).FirstOrDefaultAsync().Result;
        }

        public async Task<int> PopulateItemsAsync(List<FavoritosLocal> items)
        {
            return await _sqlconnection.InsertAllAsync(items,true);

        }
        public async Task<int> SaveFavItemAsync(FavoritosLocal item)
        {
            // Unlike the SaveItemAsync overloads, nothing is deleted first, so this adds a row
            // rather than replacing one.
            return await _sqlconnection.InsertAsync(item);
           
        }

        public async Task<int> DeleteFavItemAsync(FavoritosLocal item)
        {

            // Deletes through a predicate on id and tipo rather than by primary key, so every row
            // with that pair is removed. The number removed is returned.
            return await _sqlconnection.Table<FavoritosLocal>().DeleteAsync(p => p.id == item.id && p.tipo == item.tipo);
        }


        //Minha Rota
        public async Task<List<MinhaRota>> GetItemsMinhaRotaAsync()
        {
            return await _sqlconnection.Table<MinhaRota>().ToListAsync();
        }
        public MinhaRota GetItemMinhaRotaByID(string id, string tipo)
        {
            // Like the favourites lookup, this matches id and tipo together, blocks, and returns
            // null when the pair is not stored.
            return _sqlconnection.Table<MinhaRota>().Where(i => i.id == id && i.tipo == tipo).FirstOrDefaultAsync().Result;
        }

        public async Task<int> PopulateItemsMinhaRotaAsync(List<MinhaRota> items)
        {
            // Has its own name rather than a PopulateItemsAsync overload. It still inserts the
            // whole list in one transaction.
            return await _sqlconnection.InsertAllAsync(items, true);

        }
        public async Task<int> SaveMinhaRotaItemAsync(MinhaRota item)
        {
            // A plain insert with no delete first, so it adds a new row rather than replacing an
            // existing one.
            return await _sqlconnection.InsertAsync(item);

        }
        public async Task<int> DeleteMinhaRotaItemAsync(MinhaRota item)
        {

            // Removes every MinhaRota row whose id and tipo both equal item's, and returns how
            // many went.
            return await _sqlconnection.Table<MinhaRota>().DeleteAsync(p => p.id == item.id && p.tipo == item.tipo);
        }
    }
}
