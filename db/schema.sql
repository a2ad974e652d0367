-- PlanCapacitacion database for SQLite (stands in for the SQL Server database).
-- Types: INTEGER for smallint/int/bigint/bit, REAL for decimal, TEXT for char/varchar and for dates
-- (ISO text 'yyyy-MM-dd HH:mm:ss'; the GeneXus empty date is '1753-01-01 00:00:00').

CREATE TABLE TipoLice (          -- leave types
   TLicId     TEXT NOT NULL PRIMARY KEY,
   TLicDes    TEXT,
   TLicPermSu TEXT,              -- 'M' = the supervisor may manage it
   TLicPermFu TEXT,              -- 'M' = the employee may manage it
   TLicTipo   TEXT,              -- 'LA' = annual leave
   TLicTLId   TEXT,              -- liquidation type link ('' = none)
   TLicHMId   INTEGER,
   TLicCantMa INTEGER,           -- maximum days
   TLicCantDi INTEGER,           -- bit: the days can be changed
   TLicReqAce TEXT,              -- 'S' = needs acceptance
   TLicAbrevi TEXT
);

CREATE TABLE Funciona (          -- employees
   FunId      INTEGER NOT NULL PRIMARY KEY,
   FunApeNom  TEXT NOT NULL,
   FunOrdPMov INTEGER,
   FunApe1    TEXT,
   FunApe2    TEXT,
   FunNom1    TEXT,
   FunNom2    TEXT
);

CREATE TABLE CalFeria (          -- holiday calendars
   CalFerId   TEXT NOT NULL PRIMARY KEY,
   CalFerDsc  TEXT NOT NULL
);

CREATE TABLE FuncAlta (          -- employment ("alta") of an employee
   FunId      INTEGER NOT NULL,
   FunAL      INTEGER NOT NULL,
   FunFecIngr TEXT,
   FunFecBaja TEXT,
   FunActEgr  TEXT,              -- 'A' active, 'E' left
   FunFecReco TEXT,              -- seniority date
   FunHrsDiar REAL,
   FunMenJor  TEXT,              -- 'M' monthly, 'J' daily paid
   FunDiasTra INTEGER,
   CalFerId   TEXT,
   DiLId      INTEGER,
   PRIMARY KEY (FunId, FunAL)
);

CREATE TABLE PlanLice (          -- leave plan lines
   PLiCorrel  INTEGER NOT NULL PRIMARY KEY,
   TLicId     TEXT,
   FunId      INTEGER,
   FunAL      INTEGER,
   PLiEstado  TEXT,              -- '', N, SO, CO, LI, SU, TR
   PLiFecInic TEXT,
   PLiFecFin  TEXT,
   PLiFecRein TEXT,
   PLiDias    INTEGER,
   PLiCantDia INTEGER,
   PLiAnioGoz INTEGER,
   PLiAceptad TEXT,
   PLiObsFun  TEXT,
   PLiObsSupe TEXT,
   PLiFecModi TEXT
);
CREATE INDEX IPLANLICE1 ON PlanLice (FunId, FunAL);

CREATE TABLE FunAtrib (          -- additional attributes
   FunAId     INTEGER NOT NULL PRIMARY KEY,
   FunADescri TEXT NOT NULL,
   FunATabla  TEXT,              -- 'F' = per employee, else per employment
   FunATipo   TEXT               -- 'NU' number, 'FE' date, else text
);

CREATE TABLE FunAtrVa (          -- attribute values
   FunId      INTEGER NOT NULL,
   FunAId     INTEGER NOT NULL,
   FunAL      INTEGER NOT NULL,
   FunAValor  TEXT,
   FunAValN   REAL,
   FunAValF   TEXT,
   PRIMARY KEY (FunId, FunAId, FunAL)
);

CREATE TABLE Supervi1 (          -- supervisor -> supervised value of the group attribute
   SupFunId   INTEGER NOT NULL,
   SupFunAId  INTEGER NOT NULL,
   SupA       TEXT NOT NULL,
   PRIMARY KEY (SupFunId, SupFunAId, SupA)
);

CREATE TABLE Parametr (          -- parameters
   ParTabla   TEXT NOT NULL,
   ParParamet TEXT NOT NULL,
   ParIndice  INTEGER NOT NULL,
   ParValorNu REAL,
   ParValorFe TEXT,              -- date value (pparlf)
   PRIMARY KEY (ParTabla, ParParamet, ParIndice)
);

CREATE TABLE Auditori (          -- audit log
   AudCorrela INTEGER NOT NULL,
   AudLinea   INTEGER NOT NULL,
   AudFecha   TEXT,
   AudHora    TEXT,
   TarCodigo  INTEGER,
   AudDescrip TEXT,
   AudFunId   INTEGER,
   UsuNombre  TEXT,
   PRIMARY KEY (AudCorrela, AudLinea)
);

CREATE TABLE DiasLic1 (          -- leave days by seniority (years)
   DiLId      INTEGER NOT NULL,
   DiLAnios   INTEGER NOT NULL,
   DiLDias    INTEGER,
   PRIMARY KEY (DiLId, DiLAnios)
);

CREATE TABLE Config (            -- configuration: last payroll closing date
   CfId       INTEGER NOT NULL PRIMARY KEY,
   CfFchCierr TEXT,
   CfRedLicen REAL
);

-- Payroll history read by pcalclicencia
CREATE TABLE TipoLiq (           -- liquidation types
   TLId       TEXT NOT NULL PRIMARY KEY,
   TLAdelanto TEXT,
   TLNoAcCant INTEGER            -- 1 = its movements do not count
);

CREATE TABLE HisLiq (            -- liquidations
   HLCorLiq   INTEGER NOT NULL PRIMARY KEY,
   HLTLId     TEXT NOT NULL      -- -> TipoLiq
);

CREATE TABLE HisPlan (           -- an employee's payroll in a liquidation
   FunId      INTEGER NOT NULL,
   HCorLiq    INTEGER NOT NULL,  -- -> HisLiq
   HPLFch     TEXT NOT NULL,
   TLId       TEXT NOT NULL,     -- -> TipoLiq
   PRIMARY KEY (FunId, HCorLiq)
);

CREATE TABLE HisConc (           -- concepts as liquidated (day factors; 99/-99 = hours per day)
   HConId     INTEGER NOT NULL PRIMARY KEY,
   HConTipo   INTEGER NOT NULL,  -- <= 1 adds, else subtracts
   HConDTD    INTEGER,
   HConDTM    INTEGER,
   HConDLLD   INTEGER,
   HConDLLM   INTEGER,
   HConDLGD   INTEGER,
   HConDLGM   INTEGER,
   HConFracc  REAL
);

CREATE TABLE HisMov (            -- payroll lines
   FunId      INTEGER NOT NULL,
   HCorLiq    INTEGER NOT NULL,
   HCorLin    INTEGER NOT NULL,
   HConId     INTEGER NOT NULL,  -- -> HisConc
   HMovCant   REAL NOT NULL,
   PRIMARY KEY (FunId, HCorLiq, HCorLin)
);

CREATE TABLE LiqCurso (          -- liquidation in progress
   WId        INTEGER NOT NULL PRIMARY KEY,
   WConId     INTEGER NOT NULL,
   WConTipo   INTEGER NOT NULL,
   WTLId      TEXT,
   WCant      REAL
);

CREATE TABLE Concepto (          -- concepts
   ConId      INTEGER NOT NULL PRIMARY KEY,
   ConDTD     INTEGER,
   ConDTM     INTEGER,
   ConFracc   REAL
);
